/*
 * Declares one Post call whose result arrives as an observable bool.
 */
using System;

namespace BRIVAREN.Services
{
    public interface ICafisBrainService
    {
        IObservable<bool> Post(string uri, string authTicket, string idm, int userNumber, long timeout);
    }
}
