/*
 * Implements IAddBRIVARENCardService with a server interface repository supplied through the
 * constructor and kept in a private field; ADAddFenranorInputAsync takes request data and has a
 * task-typed result.
 */
using System.Threading.Tasks;
using BRIVAREN.Repositorys;
using BRIVAREN.Server;

namespace NorsaRa.Services
{
    public class AddBRIVARENCardService : IAddBRIVARENCardService
    {
        private IServerIF_Repository ServerIFRepository_;

        public AddBRIVARENCardService(IServerIF_Repository ServerIFRepository)
        {
            ServerIFRepository_ = ServerIFRepository;
        }

        public Task<ADAddFenranorInputResponseData> ADAddFenranorInputAsync(ADAddFenranorInputRequestData requestData)
        {
            return null;
        }
    }
}
