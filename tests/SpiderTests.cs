/*
 * Runs SearchWorker against a LocalNovelSite and checks the order and thread of its events.
 * TargetThread implements ISynchronizeInvoke with one background thread that plays the form's
 * part. Each handler records its event, marked when it ran on another thread. The Find, Completed
 * and Cancelled handlers add to _events under a lock, and Completed or Cancelled sets _ended,
 * which the tests wait on before checking.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using CYVEREX.Book.Entity;
using CYVEREX.Spider;
using Xunit;

namespace YFBook.Tests
{
	/// <summary>
	/// Stands for the form a worker reports to: every delegate runs on this object's own thread.
	/// </summary>
	public sealed class TargetThread : ISynchronizeInvoke, IDisposable
	{
		/// <summary>
		/// Tasks queued by BeginInvoke, run one at a time in order by _thread.
		/// </summary>
		private readonly BlockingCollection<Task<object>> _queue = new BlockingCollection<Task<object>>();
		private readonly Thread _thread;

		public TargetThread()
		{
			// The loop ends once Dispose has completed adding and the queue is drained.
			_thread = new Thread(delegate () { foreach (Task<object> task in _queue.GetConsumingEnumerable()) task.RunSynchronously(); }) { IsBackground = true };
			_thread.Start();
		}

		public int ThreadId { get { return _thread.ManagedThreadId; } }

		public bool InvokeRequired { get { return Thread.CurrentThread != _thread; } }

		public IAsyncResult BeginInvoke(Delegate method, object[] args)
		{
			// If the delegate throws, the exception stays in the task, and EndInvoke rethrows it
			// wrapped in an AggregateException.
			Task<object> task = new Task<object>(delegate () { return method.DynamicInvoke(args); });
			_queue.Add(task);
			return task;
		}

		public object EndInvoke(IAsyncResult result)
		{
			// Blocks until the task has run on the target thread.
			return ((Task<object>)result).Result;
		}

		public object Invoke(Delegate method, object[] args)
		{
			return EndInvoke(BeginInvoke(method, args));
		}

		public void Dispose()
		{
			// After this, BeginInvoke throws, since BlockingCollection refuses adds once adding is
			// complete.
			_queue.CompleteAdding();
		}
	}

	// The search reads the genre list from SysConfigure.BookDirectory, which the entity tests move.
	[Collection("SysConfigure.BookDirectory")]
	public class SpiderTests : IDisposable
	{
		private readonly LocalNovelSite _site = new LocalNovelSite();
		private readonly TargetThread _target = new TargetThread();
		private readonly List<string> _events = new List<string>();
		private readonly ManualResetEvent _ended = new ManualResetEvent(false);

		public SpiderTests()
		{
			// The program's Configure folder: Mono gives the test domain's base folder without its last separator.
			SysConfigure.BookDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configure") + Path.DirectorySeparatorChar;
		}

		public void Dispose()
		{
			_site.Dispose();
			_target.Dispose();
		}

		private void Record(string name)
		{
			// Locked because a handler could run off the target thread; the suffix is what the
			// tests look for.
			lock (_events) _events.Add(name + (Thread.CurrentThread.ManagedThreadId == _target.ThreadId ? "" : " off the target thread"));
		}

		private SearchWorker NewSearchWorker(string searchPath)
		{
			WebCollection webs = new WebCollection();
			webs.Add(_site.WebBookEntry(searchPath));
			SearchWorker worker = new SearchWorker(_target, "斗罗大陆", webs);
			worker.Find += delegate (BookCollection books, Web web) {
				// Counts results named 斗罗大陆; a null result counts as 0.
				Record("Find " + (books == null ? 0 : books.FindAll(b => b.BookName == "斗罗大陆").Count));
			};
			worker.Completed += delegate { Record("Completed"); _ended.Set(); };
			worker.Cancelled += delegate { Record("Cancelled"); _ended.Set(); };
			return worker;
		}

		[Fact]
		public void SearchWorkerRaisesFindThenCompletedOnTheTargetThread()
		{
			_site.Pages["/search.php"] = LocalNovelSite.SearchPage;
			SearchWorker worker = NewSearchWorker("/search.php");

			worker.Start();

			Assert.True(_ended.WaitOne(30000), "the search did not end");
			// A short wait so that any event raised after Completed would be in the list before
			// the exact sequence is checked.
			Thread.Sleep(300);
			lock (_events) Assert.Equal(new[] { "Find 1", "Completed" }, _events.ToArray());
			Assert.False(worker.IsRunning);
			Assert.True(worker.IsDone);
		}

		[Fact]
		public void SearchWorkerRefusesASecondStartAndRaisesCancelledWhenCancelled()
		{
			_site.Pages["/slow/search.php"] = LocalNovelSite.SearchPage;
			// Reset holds requests to the slow path until Set, and SlowRequested signals when the
			// search has reached it.
			_site.Gate.Reset();
			SearchWorker worker = NewSearchWorker("/slow/search.php");

			worker.Start();
			Assert.True(_site.SlowRequested.WaitOne(30000), "the search never reached the site");
			Assert.True(worker.IsRunning);
			Assert.Throws<AlreadyRunningException>(() => worker.Start());
			worker.Cancel();

			Assert.True(_ended.WaitOne(30000), "the cancel was not acknowledged");
			// The held request is released after the cancel, and the wait gives a late Completed
			// time to appear.
			_site.Gate.Set();
			Thread.Sleep(500);
			lock (_events) {
				Assert.Contains("Cancelled", _events);
				Assert.DoesNotContain("Completed", _events);
				Assert.DoesNotContain(_events, e => e.EndsWith("off the target thread"));
			}
			Assert.False(worker.IsRunning);
		}
	}
}
