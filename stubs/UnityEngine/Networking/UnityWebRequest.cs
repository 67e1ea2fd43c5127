// Stand-in for the Unity engine's UnityWebRequest: real HTTP through HttpClient. The request is
// finished when SendWebRequest returns, so the coroutine that yields it resumes on the next frame
// with the answer and runs repeat.
using System;
using System.Net.Http;

namespace UnityEngine.Networking
{
    public sealed class UnityWebRequest : IDisposable
    {
        private static readonly HttpClient s_client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        private readonly string m_url;
        private readonly WWWForm m_form;

        private UnityWebRequest(string url, WWWForm form)
        {
            m_url = url;
            m_form = form;
            downloadHandler = new DownloadHandler();
        }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            return new UnityWebRequest(uri, formData);
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, null);
        }

        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        public string error { get; private set; }
        public long responseCode { get; private set; }
        public DownloadHandler downloadHandler { get; private set; }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            try
            {
                HttpResponseMessage response = m_form == null
                    ? s_client.GetAsync(m_url).GetAwaiter().GetResult()
                    : s_client.PostAsync(m_url, new FormUrlEncodedContent(m_form.m_fields)).GetAwaiter().GetResult();
                responseCode = (long)response.StatusCode;
                downloadHandler.text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                isHttpError = responseCode >= 400;
                if (isHttpError)
                {
                    error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is System.Threading.Tasks.TaskCanceledException)
            {
                isNetworkError = true;
                error = e.Message;
            }
            return new UnityWebRequestAsyncOperation();
        }

        public void Dispose()
        {
        }
    }
}
