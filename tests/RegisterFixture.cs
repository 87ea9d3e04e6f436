/*
 * Gives each register test a fresh pair of databases in its own temporary folder, a shown form,
 * and helpers that click the form's buttons by Name and read the rovers database directly. The
 * constructor builds the databases from the schema scripts and moves into the folder before making
 * the form, because every connection names its file by a relative path. Dispose removes the form
 * and then the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace ChaChing010POS.Tests
{
   /// <summary>
   /// Makes both databases afresh from the register's schema files in a folder of its own, starts the
   /// register there as Program.Main does, and drives its buttons by Name.
   /// </summary>
   [Collection("Register")]
   public abstract class RegisterFixture : IDisposable
   {
      /// <summary>
      /// The idle display text that tests compare label1 against after a sale, a void or startup.
      /// </summary>
      protected const string bannerText = "ChaChing System Ready\n____________________";
      protected v10PosForm form;
      private string workFolder;

      protected RegisterFixture()
      {
         // A new Guid for each fixture keeps one test's database files apart from another's.
         workFolder = Path.Combine(Path.GetTempPath(), "ChaChing010POS.Tests", Guid.NewGuid().ToString());
         Directory.CreateDirectory(workFolder);
         foreach (string theSchema in new string[] { "Elmwood_Schema", "Rovers_Schema" })
         {
            execute(Path.Combine(workFolder, theSchema + ".mdb"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, theSchema + ".sql")));
         }
         Directory.SetCurrentDirectory(workFolder);
         form = new v10PosForm();
         form.Show();
      }

      protected void execute(string theDatabase, string theSql)
      {
         using (SqliteConnection theConnection = new SqliteConnection("Data Source=" + theDatabase))
         {
            theConnection.Open();
            new SqliteCommand(theSql, theConnection).ExecuteNonQuery();
         }
      }

      /// <summary>
      /// Controls are found by Name among the form's top-level controls; a name not found there
      /// gives null and fails on the click.
      /// </summary>
      protected void press(params string[] theButtons)
      {
         foreach (string theButton in theButtons)
         {
            ((Button)form.Controls[theButton]).PerformClick();
         }
      }

      protected void key(string theDigits)
      {
         foreach (char theDigit in theDigits)
         {
            // A decimal point maps to number_decimalpoint and every other character to
            // number_<char>_Button, so "2.5" presses three keys.
            press(theDigit == '.' ? "number_decimalpoint" : "number_" + theDigit + "_Button");
         }
      }

      protected void enter(string theCode)
      {
         key(theCode);
         press("enterButton");
      }

      protected string text(string theControl)
      {
         return form.Controls[theControl].Text;
      }

      /// <summary>
      /// Each row comes back as its column values joined with |, for example 1|2|19|1, read from
      /// Rovers_Schema.mdb in the working folder.
      /// </summary>
      protected List<string> rovers(string theQuery)
      {
         List<string> theRows = new List<string>();
         using (SqliteConnection theConnection = new SqliteConnection("Data Source=Rovers_Schema.mdb"))
         {
            theConnection.Open();
            SqliteDataReader theReader = new SqliteCommand(theQuery, theConnection).ExecuteReader();
            while (theReader.Read())
            {
               object[] theValues = new object[theReader.FieldCount];
               theReader.GetValues(theValues);
               theRows.Add(string.Join("|", theValues));
            }
            theReader.Close();
         }
         return theRows;
      }

      public void Dispose()
      {
         form.Dispose();
         // The folder is left before it is deleted, so it is no longer the working folder at that
         // point.
         Directory.SetCurrentDirectory(Path.GetTempPath());
         Directory.Delete(workFolder, true);
      }
   }
}
