using Impodatos.Services.Queries.DTOs;

namespace Impodatos.Services.Queries
{
    public interface IHistoryQueryService
    {
        Task<List<HistoryDto>> GetAllAsync();
        Task<List<HistoryDto>> GetHistoryUserAsync(string user);
    }

    public class HistoryQueryService(List<HistoryDto> histories) : IHistoryQueryService
    {
        public Task<List<HistoryDto>> GetAllAsync() => Task.FromResult(histories.ToList());

        public Task<List<HistoryDto>> GetHistoryUserAsync(string user) => Task.FromResult(histories.FindAll(x => x.User == user));
    }
}
