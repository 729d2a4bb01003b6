/*
 * Applies create and update notifications to the shared history list, locking the list instance
 * that the query service also locks.
 */
using Impodatos.Services.EventHandlers.Commands;
using Impodatos.Services.Queries.DTOs;
using MediatR;

namespace Impodatos.Services.EventHandlers
{
    public class HistoryEventHandler(List<HistoryDto> histories) : INotificationHandler<HistoryCreateCommand>, INotificationHandler<HistoryUpdateCommand>
    {
        public Task Handle(HistoryCreateCommand command, CancellationToken cancellationToken)
        {
            // The Id is derived from the count inside the lock, so with two entries the new one
            // gets Id 3.
            lock (histories) histories.Add(new HistoryDto(histories.Count + 1, command.User, command.File));
            return Task.CompletedTask;
        }

        public Task Handle(HistoryUpdateCommand command, CancellationToken cancellationToken)
        {
            // First throws when no entry has the Id; State changes in place, so lists already
            // returned by queries show it.
            lock (histories) histories.First(x => x.Id == command.Id).State = command.State;
            return Task.CompletedTask;
        }
    }
}
