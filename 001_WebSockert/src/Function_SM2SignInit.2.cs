namespace WebSockert
{
    class Function_SM2SignInit: EumFunction
    {
        private string m_param1;
        
        public Function_SM2SignInit()

        {
            m_FunctionType = 42;
            m_strFunctionName = "SM2SignInit";

        }

        public override void Function(ref string strRes)
        {
            long res = MainWindow.axHncaCtrl.SM2SignInit(m_param1);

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
            m_param1 = GetParamstrByKey("Param1", strMsg);
        }
    }
}
