/*
 * Signs through the control's SM2SignEx call with three request values and returns the resulting
 * text. SetParam must run before Function, since the fields start null and are only set there.
 */
namespace WebSockert
{
    internal class Function_SM2SignEx : EumFunction
    {
        private string m_param1;

        private string m_param2;

        private string m_param3;

        public Function_SM2SignEx()
        {
            m_FunctionType = 50;
            m_strFunctionName = "SM2SignEx";
        }

        public override void Function(ref string strRes)
        {
            // The reply is stored first and then checked. An empty string reports failure but is
            // still returned.
            strRes = MainWindow.axHncaCtrl.SM2SignEx(m_param1, m_param2, m_param3);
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
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
            m_param3 = GetParamstrByKey("Param3", strMsg, "");
        }
    }
}
