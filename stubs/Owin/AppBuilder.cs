// Owin stand-in: the app builder a Startup class configures; its middleware runs for every System.Web request.
using System.Collections.Generic;
using System.Web;

namespace Owin
{
    public interface IAppBuilder
    {
        /// <summary>Adds a middleware (here, one of this stand-in's own).</summary>
        IAppBuilder Use(object middleware, params object[] args);
    }

    /// <summary>A step run for each request before its handler; true when it has answered the request itself.</summary>
    internal interface IRequestMiddleware
    {
        bool Invoke(HttpContextBase context);
    }

    internal class AppBuilder : IAppBuilder
    {
        private readonly List<IRequestMiddleware> middlewares = new List<IRequestMiddleware>();

        public IAppBuilder Use(object middleware, params object[] args)
        {
            middlewares.Add((IRequestMiddleware)middleware);
            return this;
        }

        /// <summary>Runs the middleware in the order added, stopping at the first that answers.</summary>
        public bool Invoke(HttpContextBase context)
        {
            foreach (var middleware in middlewares)
            {
                if (middleware.Invoke(context))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
