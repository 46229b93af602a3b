/*
 * Signs a single request value, Param1, through the control's SM2SignEx2 call and returns the text
 * it produces. Failure is flagged when that text is empty.
 */
namespace WebSockert
{
    internal class Function_SM2SignEx2 : EumFunction
    {
        private string m_param1;

        public Function_SM2SignEx2()
        {
            m_FunctionType = 14;
            m_strFunctionName = "SM2SignEx2";
        }

        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SM2SignEx2(m_param1);
            // Length zero is the only failure signal this handler has.
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
        }
    }
}
