/*
 * Exposes history records over HTTP under apipaho/history. Reads are answered directly by the
 * query service. Writes are handed to MediatR as published commands. Creation is checked by a
 * FluentValidation validator before anything is published.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Impodatos.Services.Queries;
using Impodatos.Services.Queries.DTOs;
using MediatR;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Impodatos.Services.EventHandlers.Commands;
using FluentValidation;

namespace Impodatos.Api.Controllers
{
    [ApiController]
    [Route("apipaho/[controller]")]
    public class HistoryController : ControllerBase
    {
        private readonly IHistoryQueryService _historyQueryService;
        private readonly IMediator _mediator;
        private readonly IValidator<HistoryCreateCommand> _historyValidator;

        public HistoryController(IHistoryQueryService historyQueryService, IMediator mediator, IValidator<HistoryCreateCommand> historyValidator)
        {
            _historyQueryService = historyQueryService;
            _mediator = mediator;
            _historyValidator = historyValidator;
        }

        [HttpGet]
        public async Task<IEnumerable<HistoryDto>> GetAll()
        {
            return await _historyQueryService.GetAllAsync();
        }

        /// <summary>
        /// The "user" route segment keeps this overload apart from the parameterless GetAll. The
        /// user value is bound from the query string.
        /// </summary>
        [HttpGet("user")]
        public async Task<IEnumerable<HistoryDto>> GetAll(string user)
        {
            return await _historyQueryService.GetHistoryUserAsync(user);
        }

        [HttpPost]
        public async Task<IActionResult> Add([FromForm]HistoryCreateCommand command)
        {
            // Validation runs synchronously before publishing, so invalid commands never reach any
            // handler.
            var hr = _historyValidator.Validate(command);

            if (hr.IsValid)
            {
                // Publish dispatches the command to its notification handlers, and Ok is returned
                // once they finish.
                await _mediator.Publish(command);
                return Ok();
            }
            else
            {
                // Invalid input still returns 200, with the error list as the body. Callers must
                // check the body rather than the status code.
                return Ok(hr.Errors);
            }
        }

        [HttpPut]
        public async Task<IActionResult> Update(HistoryUpdateCommand command)
        {
            // Unlike Add, no validator is applied before publishing.
            await _mediator.Publish(command);
            return Ok();
        }
    }
}
