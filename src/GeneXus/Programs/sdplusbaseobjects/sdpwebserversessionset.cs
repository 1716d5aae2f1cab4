/*
 * Stores one key/value pair in the current web session. execute copies the two parameters, binds
 * the session in initialize and then sets the pair. executeSubmit does the same work on a new
 * instance, which it runs on a thread-pool thread. Both paths end in cleanup, which closes
 * connections only when the instance owns its context (IsMain).
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Utils;
namespace GeneXus.Programs.sdplusbaseobjects
{
	public class sdpwebserversessionset : GXProcedure
	{
		/// <summary>
		/// Standalone entry: creates its own context and loads data stores, so IsMain is true and
		/// cleanup closes its connections.
		/// </summary>
		public sdpwebserversessionset( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		/// <summary>
		/// Shares the caller's context, so IsMain is false and cleanup leaves that context's
		/// connections open.
		/// </summary>
		public sdpwebserversessionset( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_ParameterKey ,
                             string aP1_ParameterValue )
		{
			this.AV8ParameterKey = aP0_ParameterKey;
			this.AV9ParameterValue = aP1_ParameterValue;
			// initialize must run before executePrivate because it binds AV10WebSession; skipping
			// it leaves the session field null when Set is called.
			initialize();
			executePrivate();
		}

		public void executeSubmit( string aP0_ParameterKey ,
                                   string aP1_ParameterValue )
		{
			sdpwebserversessionset objsdpwebserversessionset;
			objsdpwebserversessionset = new sdpwebserversessionset();
			objsdpwebserversessionset.AV8ParameterKey = aP0_ParameterKey;
			objsdpwebserversessionset.AV9ParameterValue = aP1_ParameterValue;
			// The new instance built its own context in the parameterless constructor, so it takes
			// its submit settings from this caller's context.
			objsdpwebserversessionset.context.SetSubmitInitialConfig(context);
			objsdpwebserversessionset.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objsdpwebserversessionset);
		}

		void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((sdpwebserversessionset)stateInfo).executePrivate();
			}
			catch ( Exception e)
			{
				GXUtil.SaveToEventLog("Upgrades for Test", e);
				// Logs and then rethrows, so the failure is recorded but not swallowed on the
				// worker thread.
				throw ;
			}
		}

		void executePrivate( )
		{
			AV10WebSession.Set(AV8ParameterKey, AV9ParameterValue);
			// Cleanup runs at the end of every successful set, whether reached through execute or
			// through the queued submit.
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			// The session comes from the context, so which session gets the value depends on the
			// context passed in or created.
			AV10WebSession = context.GetSession();
			context.Gx_err = 0;
		}

		private string AV8ParameterKey ;
		private string AV9ParameterValue ;
		private IGxSession AV10WebSession ;
	}

}
