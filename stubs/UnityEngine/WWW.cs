// Stand-in for Unity's old WWW class: an HTTP GET started at once on a background task, polled through isDone (or yielded in a coroutine).
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        private static readonly HttpClient s_Client = CreateClient();

        private readonly string m_Url;
        private readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();
        private volatile bool m_Done;
        private string m_Text = string.Empty;
        private string m_Error;

        public WWW(string url)
        {
            m_Url = url;
            Task.Run(new Func<Task>(Fetch));
        }

        private static HttpClient CreateClient()
        {
            HttpClient client = new HttpClient();
            client.Timeout = TimeSpan.FromSeconds(10);
            return client;
        }

        public bool isDone
        {
            get { return m_Done; }
        }

        // The body of the answer ("" until done).
        public string text
        {
            get { return m_Done ? m_Text : string.Empty; }
        }

        // Null on success; the status ("404 Not Found") or the failure's message otherwise.
        public string error
        {
            get { return m_Done ? m_Error : null; }
        }

        public static string EscapeURL(string s)
        {
            return Uri.EscapeDataString(s);
        }

        private async Task Fetch()
        {
            try
            {
                using (HttpResponseMessage response = await s_Client.GetAsync(m_Url, m_Cancel.Token))
                {
                    string body = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode)
                    {
                        m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                    m_Text = body;
                }
            }
            catch (Exception e)
            {
                m_Error = e.Message;
            }
            finally
            {
                m_Done = true;
            }
        }

        public void Dispose()
        {
            m_Cancel.Cancel();
        }
    }
}
