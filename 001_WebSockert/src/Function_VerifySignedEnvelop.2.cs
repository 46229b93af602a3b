namespace WebSockert
{
    class Function_VerifySignedEnvelop: EumFunction
    {
        private string  m_param1;
        
        public Function_VerifySignedEnvelop()

        {
            m_FunctionType = 39;
            m_strFunctionName = "VerifySignedEnvelop";

        }

        public override void Function(ref string strRes)
        {
            strRes  = MainWindow.axHncaCtrl.VerifySignedEnvelop(m_param1);

            if (strRes.Length != 0)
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
        }
    }
}
