/*
 * A keypad-driven point-of-sale screen that turns button presses into calls on a POScontrol
 * station and shows the station's text in label1 and label3. Typed input goes to textBox2 (item
 * code, PO, account number or money amount), or to textBox1 (quantity) while setQuantity is on.
 * ENTER reads the mode fields to decide what that input means: a tender amount first, then a
 * customer account, then a PO, otherwise an item. TOTAL sets setTotal, a tender button is only
 * accepted while setTotal is on, and ENTER then adds the amount to the station's running tender
 * totals until they cover the grand total. When they do, the payments are recorded, the order is
 * submitted and every mode is reset for the next order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ChaChing010POS
{
	public class v10PosForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button enterButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button totalButton;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label quantityLabel;
		private System.Windows.Forms.Label upcLabel;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.Button loginButton;
		private System.Windows.Forms.Button number_1_Button;
		private System.Windows.Forms.Button number_2_Button;
		private System.Windows.Forms.Button number_3_Button;
		private System.Windows.Forms.Button number_4_Button;
		private System.Windows.Forms.Button number_5_Button;
		private System.Windows.Forms.Button number_6_Button;
		private System.Windows.Forms.Button number_7_Button;
		private System.Windows.Forms.Button number_8_Button;
		private System.Windows.Forms.Button number_9_Button;
		private System.Windows.Forms.Button number_0_Button;
		private System.Windows.Forms.Button clearButton;
		private System.Windows.Forms.Button backButton;
		private System.Windows.Forms.Button addPoButton;
		private System.Windows.Forms.Button setQuantityButton;
		private System.Windows.Forms.Button voidOrderButton;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button customerAccountButton;
		private System.Windows.Forms.Button cashTenderButton;
		private System.Windows.Forms.Button miscTenderButton;
		private System.Windows.Forms.Button BankCardTenderButton;
		private System.Windows.Forms.Button CheckTenderButton;
		private System.Windows.Forms.Button number_decimalpoint;
		private System.Windows.Forms.Button Number_00;
		private System.Windows.Forms.Label label4;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Plays the error beep and the PO and account prompt sounds.
		/// </summary>
		private Sounds beeper = new Sounds();
		public v10PosForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// These are set before prepareForNewOrder runs below, because that method copies
			// bannerText into label1 and calls station.prepareForNewOrder, so station must already
			// exist.
			bannerText = "ChaChing System Ready\n____________________";
			label4.Text = "Customer Display";
			TaxLocalityId = 12;
			salesRepId = 19;
			salesRepIdPassword = "x";
			station = new POScontrol(TaxLocalityId, 1);
			prepareForNewOrder();

			// The login comes after the order setup above, so that setup reads station.SalesRepID
			// before this call.
			station.logInUser(salesRepId,salesRepIdPassword);	
						
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.enterButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.totalButton = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.quantityLabel = new System.Windows.Forms.Label();
			this.upcLabel = new System.Windows.Forms.Label();
			this.deleteButton = new System.Windows.Forms.Button();
			this.loginButton = new System.Windows.Forms.Button();
			this.number_1_Button = new System.Windows.Forms.Button();
			this.number_2_Button = new System.Windows.Forms.Button();
			this.number_3_Button = new System.Windows.Forms.Button();
			this.number_4_Button = new System.Windows.Forms.Button();
			this.number_5_Button = new System.Windows.Forms.Button();
			this.number_6_Button = new System.Windows.Forms.Button();
			this.number_7_Button = new System.Windows.Forms.Button();
			this.number_8_Button = new System.Windows.Forms.Button();
			this.number_9_Button = new System.Windows.Forms.Button();
			this.number_0_Button = new System.Windows.Forms.Button();
			this.clearButton = new System.Windows.Forms.Button();
			this.backButton = new System.Windows.Forms.Button();
			this.addPoButton = new System.Windows.Forms.Button();
			this.setQuantityButton = new System.Windows.Forms.Button();
			this.voidOrderButton = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.customerAccountButton = new System.Windows.Forms.Button();
			this.cashTenderButton = new System.Windows.Forms.Button();
			this.miscTenderButton = new System.Windows.Forms.Button();
			this.BankCardTenderButton = new System.Windows.Forms.Button();
			this.CheckTenderButton = new System.Windows.Forms.Button();
			this.number_decimalpoint = new System.Windows.Forms.Button();
			this.Number_00 = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// enterButton
			// 
			this.enterButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.enterButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.enterButton.Location = new System.Drawing.Point(433, 305);
			this.enterButton.Name = "enterButton";
			this.enterButton.Size = new System.Drawing.Size(138, 44);
			this.enterButton.TabIndex = 0;
			this.enterButton.Text = "ENTER";
			this.enterButton.UseVisualStyleBackColor = true;
			this.enterButton.Click += new System.EventHandler(this.enterButton_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 35);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "label1";
			// 
			// totalButton
			// 
			this.totalButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.totalButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.totalButton.Location = new System.Drawing.Point(577, 306);
			this.totalButton.Name = "totalButton";
			this.totalButton.Size = new System.Drawing.Size(66, 44);
			this.totalButton.TabIndex = 2;
			this.totalButton.Text = "TOTAL";
			this.totalButton.UseVisualStyleBackColor = true;
			this.totalButton.Click += new System.EventHandler(this.totalButton_Click);
			// 
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox1.Location = new System.Drawing.Point(361, 59);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(66, 26);
			this.textBox1.TabIndex = 3;
			// 
			// textBox2
			// 
			this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox2.Location = new System.Drawing.Point(433, 59);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(138, 26);
			this.textBox2.TabIndex = 4;
			// 
			// quantityLabel
			// 
			this.quantityLabel.AutoSize = true;
			this.quantityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.quantityLabel.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.quantityLabel.Location = new System.Drawing.Point(375, 35);
			this.quantityLabel.Name = "quantityLabel";
			this.quantityLabel.Size = new System.Drawing.Size(44, 20);
			this.quantityLabel.TabIndex = 5;
			this.quantityLabel.Text = "QTY";
			// 
			// upcLabel
			// 
			this.upcLabel.AutoSize = true;
			this.upcLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.upcLabel.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.upcLabel.Location = new System.Drawing.Point(455, 35);
			this.upcLabel.Name = "upcLabel";
			this.upcLabel.Size = new System.Drawing.Size(91, 20);
			this.upcLabel.TabIndex = 6;
			this.upcLabel.Text = "UPC_SKU";
			// 
			// deleteButton
			// 
			this.deleteButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deleteButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.deleteButton.Location = new System.Drawing.Point(359, 305);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(66, 44);
			this.deleteButton.TabIndex = 7;
			this.deleteButton.Text = "DELETE LAST";
			this.deleteButton.UseVisualStyleBackColor = true;
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// loginButton
			// 
			this.loginButton.Enabled = false;
			this.loginButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.loginButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.loginButton.Location = new System.Drawing.Point(577, 52);
			this.loginButton.Name = "loginButton";
			this.loginButton.Size = new System.Drawing.Size(66, 44);
			this.loginButton.TabIndex = 8;
			this.loginButton.Text = "LOGIN -OUT";
			this.loginButton.UseVisualStyleBackColor = true;
			this.loginButton.Click += new System.EventHandler(this.loginButton_Click);
			// 
			// number_1_Button
			// 
			this.number_1_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.number_1_Button.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.number_1_Button.Location = new System.Drawing.Point(359, 204);
			this.number_1_Button.Name = "number_1_Button";
			this.number_1_Button.Size = new System.Drawing.Size(66, 44);
			this.number_1_Button.TabIndex = 9;
			this.number_1_Button.Text = "1";
			this.number_1_Button.UseVisualStyleBackColor = true;
			this.number_1_Button.Click += new System.EventHandler(this.number_1_Button_Click);
			// 
			// number_2_Button
			// 
			this.number_2_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.number_2_Button.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.number_2_Button.Location = new System.Drawing.Point(433, 204);
			this.number_2_Button.Name = "number_2_Button";
			this.number_2_Button.Size = new System.Drawing.Size(66, 44);
			this.number_2_Button.TabIndex = 10;
			this.number_2_Button.Text = "2";
			this.number_2_Button.UseVisualStyleBackColor = true;
			this.number_2_Button.Click += new System.EventHandler(this.number_2_Button_Click);
			// 
			// number_3_Button
			// 
			this.number_3_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.number_3_Button.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.number_3_Button.Location = new System.Drawing.Point(505, 204);
			this.number_3_Button.Name = "number_3_Button";
			this.number_3_Button.Size = new System.Drawing.Size(66, 44);
			this.number_3_Button.TabIndex = 11;
			this.number_3_Button.Text = "3";
			this.number_3_Button.UseVisualStyleBackColor = true;
			this.number_3_Button.Click += new System.EventHandler(this.number_3_Button_Click);
			// 
			// number_4_Button
			// 
			this.number_4_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.number_4_Button.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.number_4_Button.Location = new System.Drawing.Point(359, 153);
			this.number_4_Button.Name = "number_4_Button";
			this.number_4_Button.Size = new System.Drawing.Size(66, 44);
			this.number_4_Button.TabIndex = 12;
			this.number_4_Button.Text = "4";
			this.number_4_Button.UseVisualStyleBackColor = true;
			this.number_4_Button.Click += new System.EventHandler(this.number_4_Button_Click);
			// 
			// number_5_Button
			// 
			this.number_5_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.number_5_Button.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.number_5_Button.Location = new System.Drawing.Point(433, 153);
			this.number_5_Button.Name = "number_5_Button";
			this.number_5_Button.Size = new System.Drawing.Size(66, 44);
			this.number_5_Button.TabIndex = 13;
			this.number_5_Button.Text = "5";
			this.number_5_Button.UseVisualStyleBackColor = true;
			this.number_5_Button.Click += new System.EventHandler(this.number_5_Button_Click);
			// 
			// number_6_Button
			// 
			this.number_6_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.number_6_Button.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.number_6_Button.Location = new System.Drawing.Point(505, 153);
			this.number_6_Button.Name = "number_6_Button";
			this.number_6_Button.Size = new System.Drawing.Size(66, 44);
			this.number_6_Button.TabIndex = 14;
			this.number_6_Button.Text = "6";
			this.number_6_Button.UseVisualStyleBackColor = true;
			this.number_6_Button.Click += new System.EventHandler(this.number_6_Button_Click);
			// 
			// number_7_Button
			// 
			this.number_7_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.number_7_Button.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.number_7_Button.Location = new System.Drawing.Point(361, 102);
			this.number_7_Button.Name = "number_7_Button";
			this.number_7_Button.Size = new System.Drawing.Size(66, 44);
			this.number_7_Button.TabIndex = 15;
			this.number_7_Button.Text = "7";
			this.number_7_Button.UseVisualStyleBackColor = true;
			this.number_7_Button.Click += new System.EventHandler(this.number_7_Button_Click);
			// 
			// number_8_Button
			// 
			this.number_8_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.number_8_Button.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.number_8_Button.Location = new System.Drawing.Point(433, 102);
			this.number_8_Button.Name = "number_8_Button";
			this.number_8_Button.Size = new System.Drawing.Size(66, 44);
			this.number_8_Button.TabIndex = 16;
			this.number_8_Button.Text = "8";
			this.number_8_Button.UseVisualStyleBackColor = true;
			this.number_8_Button.Click += new System.EventHandler(this.number_8_Button_Click);
			// 
			// number_9_Button
			// 
			this.number_9_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.number_9_Button.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.number_9_Button.Location = new System.Drawing.Point(505, 102);
			this.number_9_Button.Name = "number_9_Button";
			this.number_9_Button.Size = new System.Drawing.Size(66, 44);
			this.number_9_Button.TabIndex = 17;
			this.number_9_Button.Text = "9";
			this.number_9_Button.UseVisualStyleBackColor = true;
			this.number_9_Button.Click += new System.EventHandler(this.number_9_Button_Click);
			// 
			// number_0_Button
			// 
			this.number_0_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.number_0_Button.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.number_0_Button.Location = new System.Drawing.Point(359, 255);
			this.number_0_Button.Name = "number_0_Button";
			this.number_0_Button.Size = new System.Drawing.Size(66, 44);
			this.number_0_Button.TabIndex = 18;
			this.number_0_Button.Text = "0";
			this.number_0_Button.UseVisualStyleBackColor = true;
			this.number_0_Button.Click += new System.EventHandler(this.number_0_Button_Click);
			// 
			// clearButton
			// 
			this.clearButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clearButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.clearButton.Location = new System.Drawing.Point(289, 256);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new System.Drawing.Size(66, 44);
			this.clearButton.TabIndex = 19;
			this.clearButton.Text = "CLEAR";
			this.clearButton.UseVisualStyleBackColor = true;
			this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// backButton
			// 
			this.backButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.backButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.backButton.Location = new System.Drawing.Point(289, 306);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(66, 44);
			this.backButton.TabIndex = 20;
			this.backButton.Text = "BACK";
			this.backButton.UseVisualStyleBackColor = true;
			this.backButton.Click += new System.EventHandler(this.backButton_Click);
			// 
			// addPoButton
			// 
			this.addPoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.addPoButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.addPoButton.Location = new System.Drawing.Point(289, 155);
			this.addPoButton.Name = "addPoButton";
			this.addPoButton.Size = new System.Drawing.Size(66, 44);
			this.addPoButton.TabIndex = 21;
			this.addPoButton.Text = "ADD PO";
			this.addPoButton.UseVisualStyleBackColor = true;
			this.addPoButton.Click += new System.EventHandler(this.addPoButton_Click);
			// 
			// setQuantityButton
			// 
			this.setQuantityButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.setQuantityButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.setQuantityButton.Location = new System.Drawing.Point(289, 102);
			this.setQuantityButton.Name = "setQuantityButton";
			this.setQuantityButton.Size = new System.Drawing.Size(66, 44);
			this.setQuantityButton.TabIndex = 22;
			this.setQuantityButton.Text = "QTY";
			this.setQuantityButton.UseVisualStyleBackColor = true;
			this.setQuantityButton.Click += new System.EventHandler(this.setQuantityButton_Click);
			// 
			// voidOrderButton
			// 
			this.voidOrderButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.voidOrderButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.voidOrderButton.Location = new System.Drawing.Point(289, 52);
			this.voidOrderButton.Name = "voidOrderButton";
			this.voidOrderButton.Size = new System.Drawing.Size(66, 44);
			this.voidOrderButton.TabIndex = 23;
			this.voidOrderButton.Text = "CANCEL ORDER";
			this.voidOrderButton.UseVisualStyleBackColor = true;
			this.voidOrderButton.Click += new System.EventHandler(this.voidOrderButton_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.label2.Location = new System.Drawing.Point(649, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(113, 18);
			this.label2.TabIndex = 24;
			this.label2.Text = "Printer Output";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(649, 29);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 13);
			this.label3.TabIndex = 25;
			this.label3.Text = "label3";
			// 
			// customerAccountButton
			// 
			this.customerAccountButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.customerAccountButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.customerAccountButton.Location = new System.Drawing.Point(289, 206);
			this.customerAccountButton.Name = "customerAccountButton";
			this.customerAccountButton.Size = new System.Drawing.Size(66, 44);
			this.customerAccountButton.TabIndex = 26;
			this.customerAccountButton.Text = "CUST ACCT";
			this.customerAccountButton.UseVisualStyleBackColor = true;
			this.customerAccountButton.Click += new System.EventHandler(this.customerAccountButton_Click);
			// 
			// cashTenderButton
			// 
			this.cashTenderButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cashTenderButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.cashTenderButton.Location = new System.Drawing.Point(577, 255);
			this.cashTenderButton.Name = "cashTenderButton";
			this.cashTenderButton.Size = new System.Drawing.Size(66, 44);
			this.cashTenderButton.TabIndex = 30;
			this.cashTenderButton.Text = "CASH";
			this.cashTenderButton.UseVisualStyleBackColor = true;
			this.cashTenderButton.Click += new System.EventHandler(this.cashTenderButton_Click);
			// 
			// miscTenderButton
			// 
			this.miscTenderButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.miscTenderButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.miscTenderButton.Location = new System.Drawing.Point(577, 102);
			this.miscTenderButton.Name = "miscTenderButton";
			this.miscTenderButton.Size = new System.Drawing.Size(66, 44);
			this.miscTenderButton.TabIndex = 29;
			this.miscTenderButton.Text = "MISC TENDER";
			this.miscTenderButton.UseVisualStyleBackColor = true;
			this.miscTenderButton.Click += new System.EventHandler(this.miscTenderButton_Click);
			// 
			// BankCardTenderButton
			// 
			this.BankCardTenderButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BankCardTenderButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.BankCardTenderButton.Location = new System.Drawing.Point(577, 153);
			this.BankCardTenderButton.Name = "BankCardTenderButton";
			this.BankCardTenderButton.Size = new System.Drawing.Size(66, 44);
			this.BankCardTenderButton.TabIndex = 28;
			this.BankCardTenderButton.Text = "BANK CARD";
			this.BankCardTenderButton.UseVisualStyleBackColor = true;
			this.BankCardTenderButton.Click += new System.EventHandler(this.BankCardTenderButton_Click);
			// 
			// CheckTenderButton
			// 
			this.CheckTenderButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CheckTenderButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.CheckTenderButton.Location = new System.Drawing.Point(577, 204);
			this.CheckTenderButton.Name = "CheckTenderButton";
			this.CheckTenderButton.Size = new System.Drawing.Size(66, 44);
			this.CheckTenderButton.TabIndex = 27;
			this.CheckTenderButton.Text = "CHECK";
			this.CheckTenderButton.UseVisualStyleBackColor = true;
			this.CheckTenderButton.Click += new System.EventHandler(this.CheckTenderButton_Click);
			// 
			// number_decimalpoint
			// 
			this.number_decimalpoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.number_decimalpoint.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.number_decimalpoint.Location = new System.Drawing.Point(505, 255);
			this.number_decimalpoint.Name = "number_decimalpoint";
			this.number_decimalpoint.Size = new System.Drawing.Size(66, 44);
			this.number_decimalpoint.TabIndex = 32;
			this.number_decimalpoint.Text = ".";
			this.number_decimalpoint.UseVisualStyleBackColor = true;
			this.number_decimalpoint.Click += new System.EventHandler(this.number_decimalpoint_Click);
			// 
			// Number_00
			// 
			this.Number_00.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Number_00.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Number_00.Location = new System.Drawing.Point(433, 255);
			this.Number_00.Name = "Number_00";
			this.Number_00.Size = new System.Drawing.Size(66, 44);
			this.Number_00.TabIndex = 31;
			this.Number_00.Text = "00";
			this.Number_00.UseVisualStyleBackColor = true;
			this.Number_00.Click += new System.EventHandler(this.NUMBER_00_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.label4.Location = new System.Drawing.Point(11, 7);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(57, 20);
			this.label4.TabIndex = 33;
			this.label4.Text = "label4";
			// 
			// v10PosForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ClientSize = new System.Drawing.Size(952, 493);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.number_decimalpoint);
			this.Controls.Add(this.Number_00);
			this.Controls.Add(this.cashTenderButton);
			this.Controls.Add(this.miscTenderButton);
			this.Controls.Add(this.BankCardTenderButton);
			this.Controls.Add(this.CheckTenderButton);
			this.Controls.Add(this.customerAccountButton);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.voidOrderButton);
			this.Controls.Add(this.setQuantityButton);
			this.Controls.Add(this.addPoButton);
			this.Controls.Add(this.backButton);
			this.Controls.Add(this.clearButton);
			this.Controls.Add(this.number_0_Button);
			this.Controls.Add(this.number_9_Button);
			this.Controls.Add(this.number_8_Button);
			this.Controls.Add(this.number_7_Button);
			this.Controls.Add(this.number_6_Button);
			this.Controls.Add(this.number_5_Button);
			this.Controls.Add(this.number_4_Button);
			this.Controls.Add(this.number_3_Button);
			this.Controls.Add(this.number_2_Button);
			this.Controls.Add(this.number_1_Button);
			this.Controls.Add(this.loginButton);
			this.Controls.Add(this.deleteButton);
			this.Controls.Add(this.upcLabel);
			this.Controls.Add(this.quantityLabel);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.totalButton);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.enterButton);
			this.Name = "v10PosForm";
			this.Text = "ChaChing POS, v1.0";
			this.TransparencyKey = System.Drawing.Color.Khaki;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// When true, the next ENTER or CUST ACCT press treats textBox2 as an account number.
		/// </summary>
		bool setCustomerAccount;
		bool setQuantity; // This flag if off punch upc and if on get quantity
		/// <summary>
		/// 0 means no tender is chosen. The MISC TENDER button sets 5, which ENTER adds to the
		/// house account. ENTER also handles 4, but no button in this form sets it.
		/// </summary>
		long paymentTypeId; // This flag notes the payment type.  Cash => 1, Check => 2, BankCard => 3
		bool setTotal; // Flag declares order completely entered ready for tender

		bool setPo; // when set new line will accept PO number
		/// <summary>
		/// The idle text that label1 shows between orders.
		/// </summary>
		string bannerText;
		string PoReference;
		long TaxLocalityId;
		long salesRepId;
		string salesRepIdPassword;
		POScontrol station;
		

		/// <summary>
		/// Empties both input boxes but leaves all mode fields unchanged.
		/// </summary>
		void clearValues()
		{
			textBox1.Text = "";
			textBox2.Text = "";
		}

		/// <summary>
		/// Resets the quantity, PO, customer account and total modes and the tender selection, then
		/// starts a fresh order on the station for the current sales rep.
		/// </summary>
		void prepareForNewOrder()
		{
			setQuantity = false;
			paymentTypeId = 0;
			setTotal = false;
			setPo = false;
			setCustomerAccount = false;
			clearValues();
			label1.Text = bannerText;
			station.prepareForNewOrder(station.SalesRepID);
		}

		/// <summary>
		/// A tender choice only counts right after TOTAL. Accepting it clears setTotal, so ENTER
		/// reads the next value as an amount; for example TOTAL then CASH gives paymentTypeId 1.
		/// Pressing a tender button without TOTAL sets 0, so ENTER goes back to item entry.
		/// </summary>
		void setPaymentType(long thePaymentType)
		{
			if (this.setTotal == true)
			{
				paymentTypeId = thePaymentType;
				setTotal = false;
			}
			else
			{
				paymentTypeId = 0;
			}
		}

		/// <summary>
		/// An empty quantity box means one unit. A quantity that is not a whole number, such as
		/// "2.5", sounds the error beep and adds nothing.
		/// </summary>
		void submitItem()
		{
			long theQuantity;
			if (textBox1.Text.Length == 0)
			{
				station.enterItem(1,textBox2.Text); 
			}
			else if (long.TryParse(textBox1.Text, out theQuantity))
			{
				station.enterItem(theQuantity,textBox2.Text); 
			}
			else
			{
				beeper.soundErrorBeep();
			}
			// Both boxes are cleared whether or not the item was entered, so a rejected item code
			// has to be typed again.
			clearValues();
			label1.Text = station.showItems();
			setQuantity = false;
		}
				
		/// <summary>
		/// A nonzero paymentTypeId means a tender method was chosen after TOTAL, so the typed value
		/// is a money amount rather than an item code. An empty box or one that is not a number
		/// sounds the error beep, is cleared, and leaves the tender waiting for its amount.
		/// </summary>
		private void enterButton_Click(object sender, System.EventArgs e)
		{	
					
			// By convention, the enterButton is used for any finalization
			if (paymentTypeId > 0)
			{
				decimal theAmount;
				// On a parse failure paymentTypeId stays set, so the next ENTER is still read as
				// an amount for the same tender.
				if (decimal.TryParse(textBox2.Text, out theAmount) == false)
				{
					beeper.soundErrorBeep();
					clearValues();
					return;
				}
				// Each ENTER adds to that tender's running total rather than replacing it. Any
				// code outside 1 to 5 counts as cash.
				switch(paymentTypeId)
				{
					case 1: // cash is the default
					{
						station.AmountTenderedCash = station.AmountTenderedCash + theAmount;
						break;
					}
					case 2:
					{
						station.AmountTenderedCheck = station.AmountTenderedCheck + theAmount;
						break;
					}
					case 3:
					{
						station.AmountTenderedBankCard = station.AmountTenderedBankCard + theAmount;
						break;
					}
					case 4:
					{
						station.AmountTenderedLayawayAccount = station.AmountTenderedLayawayAccount + theAmount;
						break;
					}
					case 5:
					{
						station.AmountTenderedHouseAccount = station.AmountTenderedHouseAccount + theAmount;
						break;
					}
					default:
					{
						station.AmountTenderedCash = station.AmountTenderedCash + theAmount;
						break;
					}
				}
				// Clearing the choice means a further partial payment needs a tender button again.
				// preparePayment runs before the comparison below reads AmountTenderedTotal.
				paymentTypeId = 0;  // reset the type selected
				station.preparePayment();

				// For example, with a grand total of 10.00, cash 6 leaves 4.00 due and goes to the
				// else branch. A second cash 5 brings the total to 11, which reaches this branch:
				// 11 is recorded as cash and 1 as change.
				if (station.AmountTenderedTotal >= station.GrandTotal)
				{
					if (station.AmountTenderedHouseAccount > 0)
					{station.tenderPayment(station.AmountTenderedHouseAccount, station.confirmationNumber, station.accountId); }
					if (station.AmountTenderedBankCard>0)
					{station.tenderPayment(station.AmountTenderedBankCard, station.accountNumber, station.confirmationNumber, false, station.accountId); }	
					if (station.AmountTenderedCheck > 0)
					{station.tenderPayment(station.AmountTenderedCheck, station.routingNumber, station.accountNumber, station.confirmationNumber, station.accountId); }	
					if (station.AmountTenderedCash > 0)
					{station.tenderPayment(station.AmountTenderedCash, false, station.accountId); }
					// Any overpayment is recorded as a separate tender of the excess, with true as
					// its flag, unlike the false used for the cash above.
					if (station.AmountTenderedTotal>station.GrandTotal)
					{station.tenderPayment(station.AmountTenderedTotal-station.GrandTotal, true, station.accountId); }

					// label3 gets the printer receipt. The label1 values set inside this block are
					// replaced by the summary that follows.
					if (station.submitOrder() == true)
					{
						label1.Text = station.prepareSubTotalReceipt(); // Display the recepit
						label3.Text = station.preparePrinterReceipt();
						station.newOrder();
						label1.Text = bannerText;
					}
					label1.Text = "Amount Tendered = $" + station.AmountTenderedTotal+
						"\nCash Amount Tendered = $" + station.AmountTenderedCash+
						"\nGrand Total Due = $" + station.GrandTotal +
						"\n Change Due =$" + Convert.ToString(station.AmountTenderedTotal-station.GrandTotal)+
						"\n\nThank You!"+
						"\nAccountID = "+station.accountId+
						"\nSales Rep = "+station.getSalesRepId()+
						"\n Order Type =" + station.OrderTypeID;
					// Runs whether or not submitOrder returned true, so the flags are reset either
					// way.
					prepareForNewOrder();
				}
				else
				{
					label1.Text = "Grand Total Due = $" + station.GrandTotal +
						"\n\nCash Amount Tendered = $" + station.AmountTenderedCash.ToString("#0.00") +
						"\nCheck Amount Tendered = $" + station.AmountTenderedCheck.ToString("#0.00") +
						"\nCharge Amount Tendered = $" +station.AmountTenderedBankCard.ToString("#0.00")+
						"\nIn-House Credit Amount Tendered = $" +station.AmountTenderedHouseAccount.ToString("#0.00")+
						"\n\nTotal Amount Tendered = $" + station.AmountTenderedTotal.ToString("#0.00")+
						"\n\n Amount Now Due =$" + Convert.ToString(station.GrandTotal-station.AmountTenderedTotal);
					// Turning setTotal back on lets a tender button be accepted for the remaining
					// balance.
					setTotal = true;
					clearValues();
				}


			}
			else
			{
				// The order of these checks matters: an open account prompt takes precedence over
				// an open PO prompt, and both take precedence over item entry.
				if (setCustomerAccount == true)
				{
					this.customerAccountButton_Click(sender,e);
				}
				else
				{
					if (setPo == true) // POs from enterButton may only be new POs
					{
						this.addPoButton_Click(sender,e);
					}
					else
					{
						if (setQuantity)
						{
							// In quantity mode with no item code yet, focus moves to the item box
							// and the typed quantity is kept. setQuantity is still cleared, so
							// keypad digits go to textBox2 afterward.
							if (textBox2.Text.Length == 0)
							{textBox2.Focus(); }
							else
							{submitItem(); }
							setQuantity = false;
						}
						else
						{
							submitItem();
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes an item through the station and redraws the item list.
		/// </summary>
		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			station.deleteItem();
			clearValues();
			label1.Text = station.showItems();
		}

		/// <summary>
		/// TOTAL toggles: the first press shows the subtotal and opens tender selection, and a
		/// second press cancels it and shows the item list again.
		/// </summary>
		private void totalButton_Click(object sender, System.EventArgs e)
		{
			clearValues();
			if (setTotal == false)
			{
				setTotal = true;
				label1.Text = station.prepareSubTotalReceipt()+
					"\n\nENTER:  Payment Method && Amount Tendered" ;
			}
			else
			{
				setTotal = false;
				label1.Text = station.showItems();
			}
		}

		/// <summary>
		/// Works in two presses. The first opens the PO prompt, and the second (from ADD PO or
		/// ENTER) saves textBox2 as the PO. An empty box stores a line of underscores instead.
		/// </summary>
		private void addPoButton_Click(object sender, System.EventArgs e)
		{
			if (setPo)
			{
				if (textBox2.Text == "")
				{PoReference = "__________________";}
				else
				{PoReference = textBox2.Text; }
				station.addPo(PoReference);
				clearValues();
				label1.Text = "PO:  "+PoReference;
				setPo = false;
			}
			else
			{
				this.setPo = true;
				clearValues();
				beeper.soundAddPoInitiating();
				label1.Text = "Enter New PO Number: ";
			}

		}
		#region KEY_PAD_METHODS
		/// <summary>
		/// Appends to whichever box is active, with no check on the characters. A decimal point can
		/// therefore reach the quantity box, and "2.5" is then rejected in submitItem.
		/// </summary>
		private void numberPress(char theNewCharacter)
		{
			if (setQuantity==false)
			{
				textBox2.Text = textBox2.Text+theNewCharacter;
			}
			else
			{
				textBox1.Text = textBox1.Text+theNewCharacter;
			}
		}
		private void number_0_Button_Click(object sender, System.EventArgs e)
		{
			numberPress('0');
		}
		/// <summary>
		/// Appends two zeros with one press.
		/// </summary>
		private void NUMBER_00_Click(object sender, System.EventArgs e)
		{
			numberPress('0');
			numberPress('0');
		}

		private void number_decimalpoint_Click(object sender, System.EventArgs e)
		{
			numberPress('.');
		}
		private void number_1_Button_Click(object sender, System.EventArgs e)
		{
			numberPress('1');
		}

		private void number_2_Button_Click(object sender, System.EventArgs e)
		{
			numberPress('2');
		}

		private void number_3_Button_Click(object sender, System.EventArgs e)
		{
			numberPress('3');
		}

		private void number_4_Button_Click(object sender, System.EventArgs e)
		{
			numberPress('4');
		}

		private void number_5_Button_Click(object sender, System.EventArgs e)
		{
			numberPress('5');
		}

		private void number_6_Button_Click(object sender, System.EventArgs e)
		{
			numberPress('6');
		}

		private void number_7_Button_Click(object sender, System.EventArgs e)
		{
			numberPress('7');
		}

		private void number_8_Button_Click(object sender, System.EventArgs e)
		{
			numberPress('8');
		}

		private void number_9_Button_Click(object sender, System.EventArgs e)
		{
			numberPress('9');
		}

		/// <summary>
		/// Empties only the active box.
		/// </summary>
		private void clearButton_Click(object sender, System.EventArgs e)
		{
			if (setQuantity == false)
			{
				textBox2.Text = "";
			}
			else
			{
				textBox1.Text = "";
			}
		}

		/// <summary>
		/// Drops the last character of the active box. An empty box is left as it is.
		/// </summary>
		private void backButton_Click(object sender, System.EventArgs e)
		{
			if (setQuantity == false)
			{
				if (textBox2.Text.Length > 0)
				{
					char [] theChars = textBox2.Text.ToCharArray();
					textBox2.Text = new string(theChars,0,textBox2.Text.Length-1);
				}
			}
			else
			{	
				if (textBox1.Text.Length > 0)
				{
					char[] theChars = textBox1.Text.ToCharArray();
					textBox1.Text = new string(theChars,0,textBox1.Text.Length-1);
				}
			}
		}
		
		 /// <summary>
		 /// Toggles where keypad input goes: textBox1 when on, textBox2 when off.
		 /// </summary>
		 private void setQuantityButton_Click(object sender, System.EventArgs e)
		{
			if (setQuantity)
			{
				setQuantity = false;
			}
			else
			{
				setQuantity = true;
			}
		}

		/// <summary>
		/// Resets the form modes and starts a fresh order through prepareForNewOrder.
		/// </summary>
		private void voidOrderButton_Click(object sender, System.EventArgs e)
		{
			prepareForNewOrder();
		}
		
		/// <summary>
		/// Code 5 is added to AmountTenderedHouseAccount by ENTER.
		/// </summary>
		private void miscTenderButton_Click(object sender, System.EventArgs e)
		{
			setPaymentType(5);
		}

		private void BankCardTenderButton_Click(object sender, System.EventArgs e)
		{
			setPaymentType(3);
		}

		private void CheckTenderButton_Click(object sender, System.EventArgs e)
		{
			setPaymentType(2);
		}

		private void cashTenderButton_Click(object sender, System.EventArgs e)
		{
			setPaymentType(1);
		}

		/// <summary>
		/// Same two-step pattern as ADD PO. An empty box, or an account that cannot be loaded,
		/// sounds the error beep and keeps the customer the order had.
		/// </summary>
		private void customerAccountButton_Click(object sender, System.EventArgs e)
		{
			if (setCustomerAccount == true)
			{
				try
				{
					// Convert.ToInt64 throws on text that is not a whole number, and that case
					// shares the catch below with any failure in the lookup.
					station.identifyTheAccountHolder(Convert.ToInt64(textBox2.Text));
					beeper.soundAddPoSuccess();
				}
				catch (Exception)
				{
					beeper.soundErrorBeep();
				}
				clearValues();
				// Cleared on success and on failure alike, so the next ENTER returns to item
				// entry.
				setCustomerAccount = false;
			}
			else
			{
				clearValues();
				setCustomerAccount = true;
			}
		}
		#endregion

		/// <summary>
		/// The designer creates this button with Enabled set to false, so a click does not reach
		/// this handler.
		/// </summary>
		private void loginButton_Click(object sender, System.EventArgs e)
		{
		}
		private static string GetConnectionString()
		{
			return "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=Shop_Schema.mdb;" + "User Id=;Password=;";
		}
	}
}
