using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using HtmlAgilityPack;
using System.Drawing;

namespace Generate_20221205
{
    /// <summary>
    /// Stateless helpers for Form. Each call works only on its arguments, so one shared instance
    /// serves every step.
    /// </summary>
    class CommonFunction
    {
        /// <summary>
        /// Open the file and transform it to string.
        /// </summary>
        /// <param name="FilePath">File path</param>
        /// <returns>Transformed string</returns>
        public string ReadFileToString(string FilePath)
        {
            //Create the File Stream
            FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
            int length = (int)fs.Length;
            byte[] dataArray = new byte[length];
            fs.Read(dataArray, 0, length);
            fs.Close();
            //Get the string of file 
            return Encoding.UTF8.GetString(dataArray, 0, length);
        }

        /// <summary>
        /// Escape character handler
        /// </summary>
        /// <param name="DealString">string need deal</param>
        /// <param name="flag">is escape all(replace as '\n') or be totally remove of escape character</param>
        /// <returns></returns>
        public string EscapeCharacter(string DealString, bool flag)
        {
            string returnString = "";
            if (false == flag)
            {
                // When flag is false, every whitespace character is dropped, also inside the text.
                // For example, " a\tb\r\n c " gives "abc".
                string[] StringArray = DealString.Split(new char[] { ' ', '\n', '\t', '\r', '\f', '\v'},StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0, length_Array = StringArray.Length; i < length_Array; i++)
                {
                    returnString += StringArray[i];
                }
            }
            else
            {
                // When flag is true, each run of CR and LF becomes one two-character \n and blank
                // lines vanish, so the text fits in a one-line JavaScript string.
                string[] StringArray = DealString.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                int length_Array = StringArray.Length;
                // DealString must hold a character other than CR or LF; otherwise the array is
                // empty and [0] throws.
                returnString += StringArray[0];
                for (int i = 1; i < length_Array; i++)
                {
                    returnString += @"\n" + StringArray[i];
                }
            }
            return returnString;
        }

        /// <summary>
        /// Output the message on the screen
        /// </summary>
        /// <param name="OutputString">string output</param>
        /// <param name="textBox">textBox object</param>
        public void OutputMessage(string OutputString, TextBox textBox)
        {
            // Each message ends with CRLF so it takes its own line; the tests compare the whole
            // text.
            textBox.Text += OutputString + "\r\n";
        }

        /// <summary>
        /// Checkout the file type is correct
        /// </summary>
        /// <param name="FilePath">file path</param>
        /// <param name="CorrectType">correct type of the .extention</param>
        /// <returns>bool</returns>
        public bool CheckFileType(string FilePath,string CorrectType)
        {
            // This is a case-sensitive compare of the tail only, so "html" also matches
            // "page.xhtml". A path shorter than CorrectType makes Substring throw.
            if(FilePath.Substring(FilePath.Length - CorrectType.Length, CorrectType.Length) == CorrectType)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Find and insert the code in HTML file
        /// </summary>
        /// <param name="InsertNode">HtmlNode need handle</param>
        /// <param name="IndexFindString">find sign</param>
        /// <param name="InsertString">string need insert</param>
        /// <returns>bool</returns>
        public bool FindAndInsertCode(HtmlNode InsertNode, string IndexFindString, string InsertString)
        {
            //Handling index
            int index = InsertNode.InnerText.IndexOf(IndexFindString);
            // The insert goes right after the label, and the node is rebuilt from its InnerText.
            // For example, "function init() {" plus "stats.update();" gives "function init()
            // {stats.update();".
            if(index == -1)
            {
                return false;
            }
            else
            {
                //Insert the code
                InsertNode.InnerHtml = InsertNode.InnerText.Insert(index + IndexFindString.Length, InsertString);
                //Return flag
                return true;
            }
        }

        /// <summary>
        /// Convert the image resources to base64 string
        /// </summary>
        /// <param name="ImgPath">the resource path of image</param>
        /// <returns>the base64 string of image</returns>
        public string ConvertImageToBase64(string ImgPath)
        {
            // The image is re-encoded as JPEG, whatever its source format.
            Bitmap bm_ConvertImg = new Bitmap(ImgPath);
            MemoryStream imageStream = new MemoryStream();
            bm_ConvertImg.Save(imageStream, System.Drawing.Imaging.ImageFormat.Jpeg);
            byte[] imageBytes = new byte[imageStream.Length];
            // Save leaves the position at the end; without rewinding, Read copies nothing and the
            // array stays all zero.
            imageStream.Position = 0;
            imageStream.Read(imageBytes, 0, (int)imageStream.Length);
            imageStream.Close();
            return Convert.ToBase64String(imageBytes);
        }

    }
}
