using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Configuration;

namespace ChaChing010POS.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
	internal sealed class Settings : System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\Rovers_Schema.mdb;Persist Security Info=True")]
		[DebuggerNonUserCode]
		[SpecialSetting(SpecialSetting.ConnectionString)]
		public string Rovers_SchemaConnectionString
		{
			get
			{
				return (string)this["Rovers_SchemaConnectionString"];
			}
		}
	}
}
