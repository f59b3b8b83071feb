/*
 * Declares delegate types that let one part of the program hand another a callback. Most take one
 * value and return nothing, while GetHttpActionDelegate takes nothing and returns a list of
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Database_Generator
{
    public delegate void ChangeHexAsciiDelegate(string mode);

    public delegate void SaveDeviceCfgDelegate(DataModel.CfgModel cfgModel);
    public delegate void RemoveParamDelegate(HttpParamControl paramControl);
    /// <summary>
    /// This is the only delegate here that returns data, so a caller receives the list built by its
    /// target.
    /// </summary>
    public delegate System.Collections.Generic.List<String> GetHttpActionDelegate();
    public delegate void CopyToListenDelegate(List<DataModel.ScriptModel> scriptList);
    public delegate void CopyCmdDelegate(String fromMode, String toMode);
    public delegate void ChangeCfgDelegate(bool bChanged);
    public delegate void ChangeEthernetProtocolDelegate(String protocol);
    public delegate void ChangeAdvancedDelegate(bool bChanged);
}

namespace Database_Generator.SettingsPanel
{
    public delegate void ChangeSimpleAdvancedDelegate(bool bChanged);
    public delegate void ChangeEthernetAdvDelegate(bool bChanged);
}
