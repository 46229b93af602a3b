namespace WebSockert
{
    class Function_SM2Sign: EumFunction
    {
        private string m_param1;
        private string m_param2;
        
        public Function_SM2Sign()

        {
            m_FunctionType = 49;
            m_strFunctionName = "SM2Sign";

        }

        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SM2Sign(m_param1, m_param2);

            if ( strRes.Length > 0)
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
            m_param1 = GetParamstrByKey("Param1",strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }
}
