/*
 * One history entry; Id, User and File are fixed, while State stays null until updated.
 */
namespace Impodatos.Services.Queries.DTOs
{
    public record HistoryDto(int Id, string User, string File)
    {
        public string State { get; set; }
    }
}
