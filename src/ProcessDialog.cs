/*
 * Static helpers wrap the ShowMessage dialog. Each call builds a topmost dialog with a title, a
 * body and a button code, shows it modally, and disposes it. MsgBox then returns the bool isYES,
 * and MsgBoxQuXiao returns the MsgResult string.
 */
using System.Windows.Forms;

namespace daltavik.client.DVDCreater
{
    public static class MsgBox
    {
        /// <summary>
        /// The enum overloads only cast to int, so TYPE.OK and DialogType.CustomerError both pass
        /// button code 1.
        /// </summary>
        public enum TYPE { OK = 1, ALERT = 5 }
        public enum DialogType { CustomerError = 1 }

        public static bool Show(string MessageTitle, string MessageBody, TYPE sType)
        {
            return Show(MessageTitle, MessageBody, (int)sType);
        }

        public static bool Show(string MessageTitle, string MessageBody, DialogType sType)
        {
            return Show(MessageTitle, MessageBody, (int)sType);
        }

        public static bool Show(string MessageTitle, string MessageBody, int sType)
        {
            ShowMessage msg = new ShowMessage();
            msg.MessageTitle = MessageTitle;
            msg.MessageBody = MessageBody;
            msg.MessageButton = sType;
            msg.TopMost = true;
            msg.ShowDialog();
            msg.Dispose();
            return msg.isYES;
        }
    }
    public static class MsgBoxQuXiao
    {
        public static string QuXiaoShow(string MessageTitle, string MessageBody, int sType)
        {
            ShowMessage msg = new ShowMessage();
            msg.MessageTitle = MessageTitle;
            msg.MessageBody = MessageBody;
            msg.MessageButton = sType;
            msg.TopMost = true;
            msg.ShowDialog();
            msg.Dispose();
            return msg.MsgResult;
        }
    }
}
