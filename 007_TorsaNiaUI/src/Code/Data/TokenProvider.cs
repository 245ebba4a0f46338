/*
 * Holds the bearer token for API calls, fetched as text from Token/Get on the app's own base URI,
 * and keeps it current with a timer. FetchToken loads the token on first use and starts the timer.
 * RefreshToken then replaces it every five minutes, and retries after one minute when the call
 * throws.
 */
using System.Threading.Tasks;
using System;
using System.Net.Http;
using System.Timers;
using Timer = System.Timers.Timer;

using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI.Code.Data
{
    public class TokenProvider : ITokenProvider
    {
        private readonly NavigationManager navigationManager;

        private string _token;
        private readonly Timer refreshTimer;
        private readonly HttpClient client;


        /// <summary>
        /// Timer intervals are in milliseconds: 300000 is five minutes and 60000 is one minute.
        /// </summary>
        private const int Five_Minutes = 300000;
        private const int One_Minute = 60000;

        /// <summary>
        /// Guards _token, because the timer's Elapsed handler runs on a thread-pool thread while
        /// FetchToken may be reading it.
        /// </summary>
        public object lockObj = new object();

        public TokenProvider(NavigationManager navigationManager)
        {
            this.navigationManager = navigationManager;

            refreshTimer = new Timer(Five_Minutes);
            refreshTimer.Elapsed += RefreshToken;

            client = new HttpClient();
            client.BaseAddress = new Uri(navigationManager.BaseUri);
        }


        public async void RefreshToken(object source, ElapsedEventArgs e)
        {
            // The timer is stopped first so a slow request cannot overlap the next tick. The
            // finally block restarts it, with the interval unchanged when the status is not a
            // success.
            refreshTimer.Stop();
            try
            {
                var resp = await client.GetAsync("Token/Get");
                if (resp.IsSuccessStatusCode)
                {
                    Token = await resp.Content.ReadAsStringAsync();
                    refreshTimer.Interval = Five_Minutes;
                    refreshTimer.Start();
                }
            }
            catch
            {
                refreshTimer.Interval = One_Minute;
            }
            finally
            {
                refreshTimer.Start();
            }
        }

        public async Task<string> FetchToken()
        {
            var token = Token;
            // A cached token is returned without any request; only an empty cache triggers a
            // fetch.
            if (!string.IsNullOrEmpty(token))
                return token;

            var resp = await client.GetAsync("Token/Get");
            if (resp.IsSuccessStatusCode)
            {
                token = await resp.Content.ReadAsStringAsync();
                Token = token;
                refreshTimer.Start();
                return Token;
            }

            // otherwise redirect to a fresh login
            navigationManager.NavigateTo("/home/logout", true);

            // Callers receive an empty string rather than an exception.
            return "";
        }

        string Token
        {
            get
            {
                lock (lockObj)
                {
                    return _token;
                }
            }
            set
            {
                lock (lockObj)
                {
                    _token = value;
                }
            }
        }
    }
}
