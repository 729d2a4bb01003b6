/*
 * Defines the MediatR notifications that create and update history entries, and a validator
 * requiring a user on creation.
 */
using FluentValidation;
using MediatR;

namespace Impodatos.Services.EventHandlers.Commands
{
    public record HistoryCreateCommand(string User, string File) : INotification;

    public class HistoryCreateCommandValidator : AbstractValidator<HistoryCreateCommand>
    {
        /// <summary>
        /// NotEmpty rejects null, empty and whitespace-only user names.
        /// </summary>
        public HistoryCreateCommandValidator() => RuleFor(x => x.User).NotEmpty();
    }

    public record HistoryUpdateCommand(int Id, string State) : INotification;
}
