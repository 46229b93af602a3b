namespace WebSockert
{
    class Function_VerifyAttachedSignEx: EumFunction
    {
        private string m_param1;
        

        public Function_VerifyAttachedSignEx()

        {
            m_FunctionType = 24;
            m_strFunctionName = "VerifyAttachedSignEx";

        }

        public override void Function(ref string strRes)
        {
            long res = MainWindow.axHncaCtrl.VerifyAttachedSignEx(m_param1);

            if (0 == res)
            {
                this.SetFunctionRes(true);
            }
            else
            {
                this.SetFunctionRes(false);
            }
            strRes = res.ToString();
        }

        public override void SetParam(string strMsg)
        { 
            m_param1 = GetParamstrByKey("Param1",strMsg);
        }
    }
}
