using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;

namespace Generate_20221205
{
    public partial class Form : System.Windows.Forms.Form
    {
        private readonly CommonFunction CommonFunction = new CommonFunction();

        public Form()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            propertyGrid_input.SelectedObject = new Class_InputSet();
            propertyGrid_output.SelectedObject = new Class_OutputSet();
            propertyGrid_others.SelectedObject = new Class_OthersSet();
        }

        private void button_generate_Click(object sender, EventArgs e)
        {
            textBox_message.Text = "";
            Class_InputSet l_InputSet = (Class_InputSet)propertyGrid_input.SelectedObject;
            Class_OutputSet l_OutputSet = (Class_OutputSet)propertyGrid_output.SelectedObject;
            Class_OthersSet l_OtherParameters = (Class_OthersSet)propertyGrid_others.SelectedObject;

            HtmlDocument l_Html = GetHtmlObject(l_InputSet.htmlFile);
            if (l_Html == null) return;
            JObject l_Json = GetJsonObject(l_InputSet.jsonFile);
            if (l_Json == null) return;
            AddAndRefreshJs(l_InputSet, l_Html, l_Json, l_OtherParameters);
            DealHtmlTitle(l_InputSet, l_Html, l_Json, l_OtherParameters);
            AddGuiUnit(l_InputSet, l_Html, l_Json, l_OtherParameters);
            SaveHtmlAsTxt(Path.Combine(l_OutputSet.savePath, "FinalOutPut.txt"), l_Html);
            DealTextToHtml(Path.Combine(l_OutputSet.savePath, "FinalOutPut.txt"), l_OutputSet, l_OtherParameters);
        }

        private void AddGuiUnit(Class_InputSet InputSet, HtmlDocument HtmlObject, JObject JsonObject, Class_OthersSet OtherParameters)
        {
            if (OtherParameters.guiUnitAddFlag)
            {
                HtmlNode _ScriptNode = HtmlObject.DocumentNode.SelectSingleNode("//body/script[3]");
                CommonFunction.FindAndInsertCode(_ScriptNode, "function animate() {", ConstParameters.ComposerAnimateCode);

                // Gui folders of data file
                string l_GuiCode = ConstParameters.GuiParametersCode;
                foreach (JProperty _Folder in JsonObject.Properties())
                {
                    if (_Folder.Name == "BasicInformation" || _Folder.Value.Type != JTokenType.Object) continue;
                    l_GuiCode += "var Gui_Data = gui.addFolder('" + _Folder.Name + "');\n";
                    foreach (JProperty _Button in ((JObject)_Folder.Value).Properties())
                    {
                        if (_Button.Value.Type != JTokenType.String) continue;
                        l_GuiCode += "Gui_Data.add({ '" + _Button.Name + "': function () { MoreInformationDisp('" +
                                     CommonFunction.EscapeCharacter(_Button.Value.ToString(), true) + "'); } }, '" + _Button.Name + "');\n";
                    }
                }
                l_GuiCode += ConstParameters.GuiNoteFolderCode;

                // a text node, so that the parser keeps the '<' of the plug-in functions
                string l_AddJsCode = l_GuiCode + _ScriptNode.InnerText.Replace("renderer.render(scene, camera);", "composer.render();") +
                                     ConstParameters.Raycaster_setFunction + ConstParameters.onDocumentMouseMoveFunction +
                                     ConstParameters.onDocumentMouseDblclickFunction + ConstParameters.RecordParameterFunction +
                                     ConstParameters.addnoteFunction + ConstParameters.Cr_StringLookBackFunction +
                                     ConstParameters.EditFuction + ConstParameters.MIDLookBackFunction +
                                     ConstParameters.Note_line_refreshFunction + ConstParameters.Cr_FunctionLookBackFunction +
                                     ConstParameters.DeleteItselfFunction + ConstParameters.DeleteFunction +
                                     ConstParameters.JumpToFrameFunction + ConstParameters.ProgressJumpFunction;
                _ScriptNode.RemoveAllChildren();
                _ScriptNode.AppendChild(HtmlObject.CreateTextNode(l_AddJsCode));

                // Progress bar jump
                HtmlNode _ProgressNode = HtmlObject.DocumentNode.SelectSingleNode("//*[@id='progress-bar']");
                _ProgressNode.Attributes.Add(HtmlObject.CreateAttribute("onclick", "ProgressJump()"));
            }
        }

        private void DealTextToHtml(string TxtPath, Class_OutputSet OutputSet, Class_OthersSet OtherParameters)
        {
            string l_Content = CommonFunction.ReadFileToString(TxtPath);
            string l_DoubleCode = l_Content;
            string l_EndCode_1 = "</fog_vertex>";
            string l_EndCode_2 = "</common>";
            string l_ChangeBeforeVal = "var indices = geometry.getAttribute('index').array;";
            string l_ChangeAfterVal = "var indices = geometry.index.array;";
            string l_EndCode_3 = "</packing>";
            if (OtherParameters.threejsRefreshFlag)
            {
                int l_Index1 = l_Content.IndexOf(l_EndCode_1);
                int l_Index2 = l_Content.LastIndexOf(l_EndCode_2, l_Content.LastIndexOf(l_EndCode_2) - 1);
                l_DoubleCode = l_Content.Remove(l_Index1, l_Index2 - l_Index1 + l_EndCode_2.Length);
                l_DoubleCode = l_DoubleCode.Replace(l_ChangeBeforeVal, l_ChangeAfterVal);
                int l_Index3 = l_DoubleCode.IndexOf(l_EndCode_2);
                int l_Index4 = l_DoubleCode.LastIndexOf(l_EndCode_3);
                l_DoubleCode = l_DoubleCode.Remove(l_Index3, l_Index4 - l_Index3 + l_EndCode_3.Length);
            }
            StreamWriter w1 = new StreamWriter(Path.Combine(OutputSet.savePath, "FinalOutPut.html"));
            w1.WriteLine(l_DoubleCode);
            w1.Close();
            File.Delete(TxtPath);
        }

        private void SaveHtmlAsTxt(string TxtPath, HtmlDocument HtmlObject)
        {
            HtmlObject.Save(TxtPath);
        }

        private void DealHtmlTitle(Class_InputSet InputSet, HtmlDocument HtmlObject, JObject JsonObject, Class_OthersSet OtherParameters)
        {
            if (OtherParameters.htmlTitleDealFlag)
            {
                HtmlNode _RemoveNode;
                _RemoveNode = HtmlObject.DocumentNode.SelectSingleNode("//body/nav/div/div/a");
                _RemoveNode.RemoveAllChildren();
                HtmlNode _ClearNode = HtmlObject.DocumentNode.SelectSingleNode("//body/nav/div/div[2]");
                _ClearNode.RemoveAllChildren();

                var RemovendElement = HtmlObject.CreateElement("img");
                var _style = HtmlObject.CreateAttribute("style", ConstParameters.img_style);
                var _src = HtmlObject.CreateAttribute("src", "data:image/png;base64," + CommonFunction.ConvertImageToBase64(InputSet.imgFile));
                RemovendElement.Attributes.Add(_style);
                RemovendElement.Attributes.Add(_src);
                _RemoveNode.AppendChild(RemovendElement);

                // Add SecretLevel Css
                RemovendElement = HtmlObject.CreateElement("div");
                RemovendElement.InnerHtml = JsonObject["BasicInformation"]["SecretLevel"].ToString() + "★";
                _style = HtmlObject.CreateAttribute("style", ConstParameters.SecretLevel_style);
                var _id = HtmlObject.CreateAttribute("id", "SecretLevel");
                RemovendElement.Attributes.Add(_id);
                RemovendElement.Attributes.Add(_style);
                _RemoveNode.AppendChild(RemovendElement);

                // Add More Information Div and ID
                _RemoveNode = HtmlObject.DocumentNode.SelectSingleNode("//body/div");
                RemovendElement = HtmlObject.CreateElement("div");
                _id = HtmlObject.CreateAttribute("id", "MoreInformationDisp");
                _style = HtmlObject.CreateAttribute("style", ConstParameters.MoreInformationDisp_style);
                var _onmouseup = HtmlObject.CreateAttribute("onmouseup", "GetSelectNotePosition(event)");
                RemovendElement.Attributes.Add(_id);
                RemovendElement.Attributes.Add(_style);
                RemovendElement.Attributes.Add(_onmouseup);
                _RemoveNode.AppendChild(RemovendElement);

                RemovendElement = HtmlObject.CreateElement("button");
                RemovendElement.InnerHtml = "添加批注";
                _id = HtmlObject.CreateAttribute("id", "MIDAddNoteButton");
                var _type = HtmlObject.CreateAttribute("type", "button");
                _style = HtmlObject.CreateAttribute("style", "display:none;");
                var _onclick = HtmlObject.CreateAttribute("onclick", "addnote(0)");
                RemovendElement.Attributes.Add(_id);
                RemovendElement.Attributes.Add(_type);
                RemovendElement.Attributes.Add(_style);
                RemovendElement.Attributes.Add(_onclick);
                _RemoveNode.AppendChild(RemovendElement);

                _RemoveNode = HtmlObject.DocumentNode.SelectSingleNode("//body/script[3]");
                String l_AddJsCode = "var MIDAddNoteButtonX, MIDAddNoteButtonY;";
                _RemoveNode.InnerHtml = l_AddJsCode + _RemoveNode.InnerText + ConstParameters.SetMoreInformationDispFontSizeFunction + "\n" +
                                        ConstParameters.MoreInformationDispFunction + "\n" + ConstParameters.GetSelectNotePositionFunction + "\n" +
                                        ConstParameters.MIDMenuFunction;

                // Change Html Title
                _RemoveNode = HtmlObject.DocumentNode.SelectSingleNode("//head/title");
                _RemoveNode.InnerHtml = JsonObject["BasicInformation"]["Content"].ToString();
            }
        }

        private void AddAndRefreshJs(Class_InputSet InputSet, HtmlDocument HtmlObject, JObject JsonObject, Class_OthersSet OtherParameters)
        {
            var _type = HtmlObject.CreateAttribute("type", "text/jscript");
            HtmlNode _RemoveNode = HtmlObject.DocumentNode.SelectSingleNode("//head");
            HtmlNode _RefreshNode;

            // js stats
            _RefreshNode = HtmlObject.CreateElement("script");
            _RefreshNode.Attributes.Add(_type);
            _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.statsJs);
            _RemoveNode.AppendChild(_RefreshNode);
            // js util
            _RefreshNode = HtmlObject.CreateElement("script");
            _RefreshNode.Attributes.Add(_type);
            _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.utilJs);
            _RemoveNode.AppendChild(_RefreshNode);
            // js dat.gui
            _RefreshNode = HtmlObject.CreateElement("script");
            _RefreshNode.Attributes.Add(_type);
            _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.datguiJs);
            _RemoveNode.AppendChild(_RefreshNode);

            if (OtherParameters.fpsUnitAddFlag)
            {
                HtmlNode _ScriptNode = HtmlObject.DocumentNode.SelectSingleNode("//body/script[3]");
                string _FindLabel, _InsertCode;

                _FindLabel = "function init() {";
                _InsertCode = "stats = initStats();stats.domElement.style.right = \"0px\";";
                CommonFunction.FindAndInsertCode(_ScriptNode, _FindLabel, _InsertCode);

                _FindLabel = "function animate() {";
                _InsertCode = "stats.update();";
                CommonFunction.FindAndInsertCode(_ScriptNode, _FindLabel, _InsertCode);
            }

            // js filesaver
            _RefreshNode = HtmlObject.CreateElement("script");
            _RefreshNode.Attributes.Add(_type);
            _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.filesaverJs);
            _RemoveNode.AppendChild(_RefreshNode);

            if (OtherParameters.threejsRefreshFlag)
            {
                _RefreshNode = HtmlObject.CreateElement("script");
                _RefreshNode.Attributes.Add(_type);
                _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.effectcomposerJs);
                _RemoveNode.AppendChild(_RefreshNode);
                _RefreshNode = HtmlObject.CreateElement("script");
                _RefreshNode.Attributes.Add(_type);
                _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.renderpassJs);
                _RemoveNode.AppendChild(_RefreshNode);
                _RefreshNode = HtmlObject.CreateElement("script");
                _RefreshNode.Attributes.Add(_type);
                _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.shaderpassJs);
                _RemoveNode.AppendChild(_RefreshNode);
                _RefreshNode = HtmlObject.CreateElement("script");
                _RefreshNode.Attributes.Add(_type);
                _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.copyshaderJs);
                _RemoveNode.AppendChild(_RefreshNode);
                _RefreshNode = HtmlObject.CreateElement("script");
                _RefreshNode.Attributes.Add(_type);
                _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.fxaashaderJs);
                _RemoveNode.AppendChild(_RefreshNode);
                _RefreshNode = HtmlObject.CreateElement("script");
                _RefreshNode.Attributes.Add(_type);
                _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.stereoeffectJs);
                _RemoveNode.AppendChild(_RefreshNode);
                _RefreshNode = HtmlObject.CreateElement("script");
                _RefreshNode.Attributes.Add(_type);
                _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.outlinepassJs);
                _RemoveNode.AppendChild(_RefreshNode);
                // refresh Js three
                _RemoveNode = HtmlObject.DocumentNode.SelectSingleNode("//head/script[3]");
                _RemoveNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.threeJs);
            }
        }

        private HtmlDocument GetHtmlObject(string HtmlPath)
        {
            if (!CommonFunction.CheckFileType(HtmlPath, "html"))
            {
                CommonFunction.OutputMessage("仿真文件存在问题！！！", textBox_message);
                return null;
            }

            HtmlDocument l_Html = new HtmlDocument();
            l_Html.Load(HtmlPath);
            CommonFunction.OutputMessage("读取仿真文件完成！！！", textBox_message);
            return l_Html;
        }

        private JObject GetJsonObject(string JsonPath)
        {
            if (!CommonFunction.CheckFileType(JsonPath, ".json"))
            {
                CommonFunction.OutputMessage("数据文件存在问题！！！", textBox_message);
                return null;
            }
            else
            {
                try
                {
                    JObject l_Json = JObject.Parse(File.ReadAllText(JsonPath, Encoding.Default));
                    CommonFunction.OutputMessage("读取数据文件完成！！！", textBox_message);
                    return l_Json;
                }
                catch (Exception)
                {
                    CommonFunction.OutputMessage("数据文件存在问题！！！", textBox_message);
                    return null;
                }
            }
        }
    }
}
