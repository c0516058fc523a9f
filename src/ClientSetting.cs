using System;
using System.Collections.Generic;
namespace Pub
{
    // The update client's settings that CSettingOper saves to and loads from UpdateSetting.info.
    public class ClientSetting
    {
        public int MainVer;
        public int ChildVer;
        public bool CheckUpdate;
        public string ServerUrl;
        public string ProxyUrl;
        public string MainAppName;
        // File name to its version.
        public Dictionary<string, string> fileVers;
    }
}
