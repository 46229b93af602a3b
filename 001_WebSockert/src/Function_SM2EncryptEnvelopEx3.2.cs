namespace WebSockert
{
    class Function_SM2EncryptEnvelopEx3: EumFunction
    {
        private string  m_param1;
        private string  m_param2;
        private string  m_param3;

        public Function_SM2EncryptEnvelopEx3()

        {
            m_FunctionType = 29;
            m_strFunctionName = "SM2EncryptEnvelopEx3";

        }

        public override void Function(ref string strRes)
        {
          strRes  = MainWindow.axHncaCtrl.SM2EncryptEnvelopEx3(m_param1,m_param2,m_param3);

            if (strRes.Length !=0)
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
            m_param2 = GetParamstrByKey("Param2",strMsg);
            m_param3 = GetParamstrByKey("Param3", strMsg);
        }
    }
}
