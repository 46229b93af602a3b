namespace WebSockert
{
    class Function_VerifySealForSM2: EumFunction
    {
        private string  m_param1;
        private string m_param2;
        public Function_VerifySealForSM2()

        {
            m_FunctionType = 68;
            m_strFunctionName = "VerifySealForSM2";

        }

        public override void Function(ref string strRes)
        {
            long res = MainWindow.axHncaCtrl.VerifySealForSM2(m_param1, m_param2);

            if (0 == res)
            {
                this.SetFunctionRes(true);
            }
            else
            {
                this.SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        { 
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }
 }
