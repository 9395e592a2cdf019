/*
 * Runs as a MediatR pipeline step before the request handler, using every FluentValidation
 * validator registered for the request type. All validators run at the same time on one shared
 * context. Any failure stops the pipeline with an exception; otherwise control passes on to the
 * handler.
 */
using Application.Exceptions.Panel;
using FluentValidation;
using FluentValidation.Results;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.Behaviors
{
    public class ValidationBehaviors<TRequest, TResponse> : IPipelineBehavior<TRequest, TResponse> where TRequest : IRequest<TResponse>
    {
        private readonly IEnumerable<IValidator<TRequest>> _validator;
        public ValidationBehaviors(IEnumerable<IValidator<TRequest>> validator)
        {
            _validator = validator;
        }
        public async Task<TResponse> Handle(TRequest request, RequestHandlerDelegate<TResponse> next, CancellationToken cancellationToken)
        {
            // With no validators registered, validation is skipped and the request goes straight
            // to the handler.
            if (_validator.Any())
            {
                var validationContext = new ValidationContext<TRequest>(request);
                var failures = (await Task.WhenAll(_validator.Select(v =>
                    v.ValidateAsync(validationContext, cancellationToken))))
                    .SelectMany(r => r.Errors)
                    .Where(f => f != null)
                    .ToList();

                if (failures.Count > 0)
                {
                    // Every message goes into one exception, joined by newlines; two failures "A"
                    // and "B" give "A\nB".
                    throw new ValidationErrorException(string.Join("\n", failures.Select(c => c.ErrorMessage)));
                }
            }

            // The handler is reached only when no validator reported an error.
            return await next();
        }
    }
}
