/*
 * Builds a fixed list of six sample dynamic form fields and hands it back to the caller. Their
 * descriptions are text, boolean, numeric, decimal, date and enum. execute allocates the
 * collection, runs initialize and then executePrivate, and returns the list through its out
 * parameter; executeUdp returns the same list directly. executeSubmit instead runs a separate
 * instance on a thread-pool thread. executePrivate always ends by calling cleanup, which closes
 * connections only when the instance created its own context.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs.sdplusbaseobjects
{
	public class mdfloadsamplefields2 : GXProcedure
	{
		/// <summary>
		/// Standalone entry point: creates and owns its context, so IsMain makes cleanup close that
		/// context's connections.
		/// </summary>
		public mdfloadsamplefields2( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		/// <summary>
		/// Used when called from other code: shares the caller's context and leaves its connections
		/// open in cleanup.
		/// </summary>
		public mdfloadsamplefields2( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( out GXBaseCollection<SdtMDFDynamicField> aP0_DynamicFormFields )
		{
			this.AV8DynamicFormFields = new GXBaseCollection<SdtMDFDynamicField>( context, "MDFDynamicField", "PortalCorredores");
			initialize();
			executePrivate();
			aP0_DynamicFormFields=this.AV8DynamicFormFields;
		}

		/// <summary>
		/// Passes the private field as the out argument, so the result is read back from
		/// AV8DynamicFormFields after execute returns.
		/// </summary>
		public GXBaseCollection<SdtMDFDynamicField> executeUdp( )
		{
			execute(out aP0_DynamicFormFields);
			return AV8DynamicFormFields;
		}

		public void executeSubmit( out GXBaseCollection<SdtMDFDynamicField> aP0_DynamicFormFields )
		{
			mdfloadsamplefields2 objmdfloadsamplefields2;
			objmdfloadsamplefields2 = new mdfloadsamplefields2();
			// The queued instance gets its own collection and takes its initial configuration from
			// this context before it is initialized.
			objmdfloadsamplefields2.AV8DynamicFormFields = new GXBaseCollection<SdtMDFDynamicField>( context, "MDFDynamicField", "PortalCorredores");
			objmdfloadsamplefields2.context.SetSubmitInitialConfig(context);
			objmdfloadsamplefields2.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objmdfloadsamplefields2);
			// The out parameter receives this instance's field, not the collection the queued
			// instance fills.
			aP0_DynamicFormFields=this.AV8DynamicFormFields;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((mdfloadsamplefields2)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Exceptions from the background run are written to the event log and then
				// rethrown.
				GXUtil.SaveToEventLog("Upgrades for Test", e);
				throw e;
			}

		}

		private void executePrivate( )
		{
			// Replaces the collection allocated by execute, so the result holds only the six
			// fields built here.
			this.AV8DynamicFormFields = new GXBaseCollection<SdtMDFDynamicField>( context, "MDFDynamicField", "PortalCorredores");
			AV9DynamicFormField = new SdtMDFDynamicField(context);
			// Each field is added before its properties are set. The list keeps the same
			// reference, so the later assignments still appear in it.
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field2";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldvalue = "value 1";

			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Text Field";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 0;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = true;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = false;
			// A new object is needed for each field; reusing the previous one would overwrite the
			// entry already in the list.
			AV9DynamicFormField = new SdtMDFDynamicField(context);
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field3";
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Boolean field";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 4;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = true;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = false;
			AV9DynamicFormField = new SdtMDFDynamicField(context);
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field5";

			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 1;


			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Numeric field";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = true;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = false;
			AV9DynamicFormField = new SdtMDFDynamicField(context);
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field7";

			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 2;


			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Decimal field";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = true;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = false;
			AV9DynamicFormField = new SdtMDFDynamicField(context);
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field10";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 3;
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Date field";
			// The date value is taken from the context's current day at run time, so it differs
			// between runs.
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldvaluedate = DateTimeUtil.Today( context);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = true;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = false;
			AV9DynamicFormField = new SdtMDFDynamicField(context);
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "FieldCombo2";
			// Options are key:description pairs separated by semicolons; the value "2" matches the
			// second pair.
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldcombovalues = "1:Descripcion 1;2:Descripcion 2;3:Descripcion 3";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldvalue = "2";
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Enum field";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 5;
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
			AV9DynamicFormField = new SdtMDFDynamicField(context);
			// Clears any error code left in the shared context before the procedure runs.
			context.Gx_err = 0;
		}

		private GXBaseCollection<SdtMDFDynamicField> aP0_DynamicFormFields;
		private GXBaseCollection<SdtMDFDynamicField> AV8DynamicFormFields;
		private SdtMDFDynamicField AV9DynamicFormField;
	}

}
