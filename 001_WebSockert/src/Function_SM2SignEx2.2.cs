namespace WebSockert
{
    class Function_SM2SignEx2: EumFunction
    {
        private string m_param1;

        public Function_SM2SignEx2()

        {
            m_FunctionType = 14;
            m_strFunctionName = "SM2SignEx2";

        }

        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SM2SignEx2(m_param1);

            if (strRes.Length > 0)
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

        }
    }
}
