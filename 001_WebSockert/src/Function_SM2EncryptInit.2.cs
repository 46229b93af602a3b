namespace WebSockert
{
    class Function_SM2EncryptInit: EumFunction
    {
        public Function_SM2EncryptInit()

        {
            m_FunctionType = 52;
            m_strFunctionName = "SM2EncryptInit";

        }

        public override void Function(ref string strRes)
        {
            long res = MainWindow.axHncaCtrl.SM2EncryptInit();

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
        }
    }
}
