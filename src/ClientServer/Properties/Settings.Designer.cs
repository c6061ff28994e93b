namespace ClientServer.Properties
{
    using System.Configuration;

    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        [ApplicationScopedSetting, DefaultSettingValue("http://127.0.0.1:8085/")]
        public string ServiceURL { get { return (string)this["ServiceURL"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("desk")]
        public string ServiceUserName { get { return (string)this["ServiceUserName"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("desk-pass")]
        public string ServicePassword { get { return (string)this["ServicePassword"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("Version 1.0")]
        public string Version { get { return (string)this["Version"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("../../../..")]
        public string BackEndDir { get { return (string)this["BackEndDir"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("bin/Debug/net10.0/ClientServer.dll")]
        public string BackEndDll { get { return (string)this["BackEndDll"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("http://127.0.0.1:5080")]
        public string BackEndURL { get { return (string)this["BackEndURL"]; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Last_Login { get { return (string)this["Last_Login"]; } set { this["Last_Login"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Current_EventID { get { return (string)this["Current_EventID"]; } set { this["Current_EventID"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Current_Email { get { return (string)this["Current_Email"]; } set { this["Current_Email"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Current_Pass { get { return (string)this["Current_Pass"]; } set { this["Current_Pass"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string UserInfo { get { return (string)this["UserInfo"]; } set { this["UserInfo"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Current_IP { get { return (string)this["Current_IP"]; } set { this["Current_IP"] = value; } }
    }
}
