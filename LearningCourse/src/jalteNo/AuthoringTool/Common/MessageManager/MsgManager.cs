namespace jalteNo.AuthoringTool.Common.MessageManager
{
    /// <summary>
    /// The message manager under the name the dialogs use; Instance is the shared one.
    /// </summary>
    public class MsgManager : global::Common.MessageManager.MsgManager
    {
    }
}
