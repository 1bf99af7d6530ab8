/*
 * Posts a string body with one HttpClient shared by all instances and hands the response text to
 * the callback. A network error or non-success status is only logged, and the callback is then
 * skipped, so callers get no failure signal.
 */
using System;
using System.Net.Http;
using UnityEngine;

namespace Renbemex.Utils
{
    public class HttpUtils
    {
        private static readonly HttpClient httpClient = new HttpClient();

        public async void HttpPostAsync(string url, string postData, Action<string> callBack)
        {
            string response;
            try
            {
                HttpResponseMessage answer = await httpClient.PostAsync(url, new StringContent(postData));
                answer.EnsureSuccessStatusCode();
                response = await answer.Content.ReadAsStringAsync();
            }
            catch (Exception e)
            {
                Debug.Log(url + " post failed: " + e.Message);
                return;
            }
            callBack(response);
        }
    }
}
