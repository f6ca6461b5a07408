// Stand-in for the Unity engine, which is not rebuilt here: only what the game scripts call.
using System;
using System.Net.Http;

namespace UnityEngine
{
    /// <summary> 立即完成 HTTP GET，等待它的流程即可取得結果 </summary>
    public class WWW : IDisposable
    {
        private static readonly HttpClient sClient = new HttpClient();

        public string text;
        public string error;

        public WWW(string iUrl)
        {
            try
            {
                text = sClient.GetStringAsync(iUrl).Result;
            }
            catch (Exception aException)
            {
                error = aException.GetBaseException().Message;
            }
        }

        public void Dispose()
        {
        }
    }
}
