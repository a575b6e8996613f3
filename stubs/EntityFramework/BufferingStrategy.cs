// Stand-in EF6 provider for PostgreSQL: an execution strategy that runs each operation once.
// Because it says it retries, EF reads every result in full before handing it on, so a query
// started while another is being read (lazy loading, as SQL Server's MARS allows) finds the
// connection free: PostgreSQL runs one command per connection at a time.
using System;
using System.Data.Entity.Infrastructure;
using System.Threading;
using System.Threading.Tasks;

namespace Hopscotch.Stubs.EntityFramework
{
    internal sealed class BufferingStrategy : IDbExecutionStrategy
    {
        public bool RetriesOnFailure
        {
            get { return true; }
        }

        public void Execute(Action operation)
        {
            operation();
        }

        public TResult Execute<TResult>(Func<TResult> operation)
        {
            return operation();
        }

        public Task ExecuteAsync(Func<Task> operation, CancellationToken cancellationToken)
        {
            return operation();
        }

        public Task<TResult> ExecuteAsync<TResult>(Func<Task<TResult>> operation, CancellationToken cancellationToken)
        {
            return operation();
        }
    }
}
