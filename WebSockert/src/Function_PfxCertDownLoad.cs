/*
 * Passes a PFX certificate and its container password, read from Param1 and Param2, to the
 * control's PfxCertDownLoad and reports success only when it returns status 0.
 */
using System.Windows;
using System.Windows.Controls;

using System.Security.Cryptography;

using Newtonsoft.Json;

namespace WebSockert
{
    /// <summary>
    /// PfxCertDownLoad 下载PFX格式证书
    /// </summary>
    class Function_PfxCertDownLoad : EumFunction
    {
        private string m_param1;//pfx证书
        private string m_param2;//容器密码

        public Function_PfxCertDownLoad()
        {

            m_FunctionType = 37;
            m_strFunctionName = "PfxCertDownLoad";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.PfxCertDownLoad(m_param1, m_param2);
            if (nRes == 0)
                SetFunctionRes(true);
            else
                SetFunctionRes(false);

            // The status goes back as text either way, for example "0" on success or "-1" on
            // failure.
            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }
}
