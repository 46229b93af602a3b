/*
 * Sends Param1 and Param2 to the control's SM2SignEx3 call and returns its text. The handler keeps
 * the values in fields between SetParam and Function.
 */
namespace WebSockert
{
    internal class Function_SM2SignEx3 : EumFunction
    {
        private string m_param1;

        private string m_param2;

        public Function_SM2SignEx3()
        {
            m_FunctionType = 27;
            m_strFunctionName = "SM2SignEx3";
        }

        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SM2SignEx3(m_param1, m_param2);
            // Any non-empty reply is success; even a one-character reply sets the flag to true.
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
        }
    }
}
