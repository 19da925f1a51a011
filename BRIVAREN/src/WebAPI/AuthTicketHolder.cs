using System;

namespace BRIVAREN.WebAPI
{
    /// <summary>
    /// Keeps the auth ticket and timestamp in memory; a new ticket is a fresh random GUID.
    /// </summary>
    public class AuthTicketHolder : IAuthTicketHolder
    {
        public string AuthTicket { get; set; }

        public string TimeStamp { get; set; }

        public string CreateAuthTicket()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
