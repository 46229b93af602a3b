/*
 * Runs the control's argument-free SM2EncryptFinal step and reports its numeric status; SetParam
 * reads nothing.
 */
namespace WebSockert
{
    internal class Function_SM2EncryptFinal : EumFunction
    {
        public Function_SM2EncryptFinal()
        {
            m_FunctionType = 53;
            m_strFunctionName = "SM2EncryptFinal";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.SM2EncryptFinal();
            // Only a status of exactly zero is success.
            if (nRes == 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
            // The status goes back as decimal text: 0 becomes "0" with success, and 7 becomes "7"
            // with failure.
            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
        }
    }
}
