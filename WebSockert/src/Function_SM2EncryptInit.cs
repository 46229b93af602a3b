/*
 * Runs the control's argument-free SM2EncryptInit step and reports its status. The handler keeps
 * no state, so no ordering with other steps is enforced here.
 */
namespace WebSockert
{
    internal class Function_SM2EncryptInit : EumFunction
    {
        public Function_SM2EncryptInit()
        {
            m_FunctionType = 52;
            m_strFunctionName = "SM2EncryptInit";
        }

        public override void Function(ref string strRes)
        {
            // Only a status of exactly zero counts as success.
            long nRes = MainWindow.axHncaCtrl.SM2EncryptInit();
            if (nRes == 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
        }
    }
}
