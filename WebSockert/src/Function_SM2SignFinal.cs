/*
 * Runs the control's argument-free SM2SignFinal step and reports its numeric status. SetParam is
 * empty, so the request's contents play no part.
 */
namespace WebSockert
{
    internal class Function_SM2SignFinal : EumFunction
    {
        public Function_SM2SignFinal()
        {
            m_FunctionType = 43;
            m_strFunctionName = "SM2SignFinal";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.SM2SignFinal();
            if (nRes == 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
            // The status is returned as text whether or not it is zero.
            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
        }
    }
}
