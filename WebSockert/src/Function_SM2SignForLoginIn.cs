/*
 * Passes Param1 and Param2 from the request to the control's SM2SignForLoginIn call and returns
 * the text it gives back. SetParam fills the fields that Function reads, so it must run first.
 */
namespace WebSockert
{
    internal class Function_SM2SignForLoginIn : EumFunction
    {
        private string m_param1;

        private string m_param2;

        public Function_SM2SignForLoginIn()
        {
            m_FunctionType = 91;
            m_strFunctionName = "SM2SignForLoginIn";
        }

        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SM2SignForLoginIn(m_param1, m_param2);
            // A blank reply is the failure case.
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
