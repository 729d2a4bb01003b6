/*
 * Reads the shared history list under the handler's lock and returns new lists, so callers can
 * enumerate them while the shared list changes.
 */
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
        public Task<List<HistoryDto>> GetAllAsync() { lock (histories) return Task.FromResult(histories.ToList()); }

        /// <summary>
        /// The user match is exact and case-sensitive, and no match gives an empty list.
        /// </summary>
        public Task<List<HistoryDto>> GetHistoryUserAsync(string user) { lock (histories) return Task.FromResult(histories.FindAll(x => x.User == user)); }
    }
}
