/*
 * Contract for asking the login game servers, with caller state and optional callback.
 */
using System;
using Renbemex.Model;

namespace Renbemex.Service.InterFace
{
    public interface IGSService
    {
        void GetLoginGameServers(object state, Action<ServerResultMsg> callBack);
    }
}
