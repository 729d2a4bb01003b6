/*
 * Configures and starts the web API, registering one shared in-memory history list that both the
 * query service and the MediatR notification handlers receive, plus validators and controllers.
 */
using FluentValidation;
using Impodatos.Services.Queries;
using Impodatos.Services.Queries.DTOs;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddScoped<IHistoryQueryService, HistoryQueryService>()
    .AddSingleton(new List<HistoryDto>())
    .AddValidatorsFromAssemblyContaining<Program>()
    .AddMediatR(x => x.RegisterServicesFromAssemblyContaining<Program>())
    .AddControllers();
var app = builder.Build();
app.MapControllers();
app.Run();
