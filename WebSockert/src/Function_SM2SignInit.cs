/*
 * Runs the control's SM2SignInit step with one request value and reports its numeric status.
 * Unlike the other Init and Final handlers, it reads a parameter.
 */
namespace WebSockert
{
    internal class Function_SM2SignInit : EumFunction
    {
        private string m_param1;

        public Function_SM2SignInit()
        {
            m_FunctionType = 42;
            m_strFunctionName = "SM2SignInit";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.SM2SignInit(m_param1);
            if (nRes == 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
            // Status zero gives success and "0"; any other value gives failure and that number as
            // text.
            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
        }
    }
}
