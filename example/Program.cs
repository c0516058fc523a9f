using System;
using System.Collections.Generic;
using ClientSettingOperator;
using Pub;

// Loads UpdateSetting.info from the working directory, writing a new one where it is missing or invalid.
ClientSetting cs = CSettingOper.ReadCSetting();
if (cs == null)
{
    Console.WriteLine("UpdateSetting.info is missing or invalid; writing a new one.");
    cs = new ClientSetting { MainVer = 1, ChildVer = 0, CheckUpdate = true, ServerUrl = "http://localhost:8080/update/", ProxyUrl = "", MainAppName = "Client.exe", fileVers = new Dictionary<string, string> { { "Client.exe", "1.0" } } };
    CSettingOper.WriteCSetting(cs);
    cs = CSettingOper.ReadCSetting();
}
Console.Write(CSettingOper.GetSettingString(cs));
