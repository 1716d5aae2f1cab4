/*
 * Builds a fixed list of fifteen sample dynamic form field definitions and returns it to the
 * caller. The execute path creates the collection, calls initialize, and then calls
 * executePrivate. executePrivate replaces the collection with a fresh one, fills it, and ends by
 * calling cleanup, so a caller gets back whatever executePrivate left in the collection field.
 * executeSubmit runs the same build on a second instance queued to the thread pool and returns
 * without waiting for it.
 */
using System;
using GeneXus.Cryptography;
using GeneXus.Programs;
using GeneXus.Programs.sdplusbaseobjects;
using GeneXus.Application;
using GeneXus.Messaging;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Utils;
using GeneXus.Data.NTier;

namespace GeneXus.Programs.sdplusbaseobjects {
	public class mdfloadsamplefields : GXProcedure {
		/// <summary>
		/// Stand-alone entry point: it builds its own context and loads the data stores, and IsMain
		/// is true, so cleanup will close this context's connections when the run ends.
		/// </summary>
		public mdfloadsamplefields( )
		{
			context = new GeneXus.Application.GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("WorkWithPlusTheme");
			
		}

		/// <summary>
		/// Used when called from other code: it shares the caller's context, and IsMain is false,
		/// so cleanup leaves the caller's connections open.
		/// </summary>
		public mdfloadsamplefields(IGxContext context)
		{
			this.context = context;
			IsMain = false ;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The collection created here is replaced inside executePrivate, so the out value is the
		/// one executePrivate fills, not this first instance.
		/// </summary>
		public void execute( out GXBaseCollection<SdtMDFDynamicField> aP0_DynamicFormFields )
		{
			this.AV8DynamicFormFields = new GXBaseCollection<SdtMDFDynamicField>( context, "MDFDynamicField", "PortalCorredores");
			initialize();
			executePrivate();
			aP0_DynamicFormFields=this.AV8DynamicFormFields;
		}

		/// <summary>
		/// Routes the out value into the aP0_DynamicFormFields field and then returns
		/// AV8DynamicFormFields, which by then refers to the same filled list.
		/// </summary>
		public GXBaseCollection<SdtMDFDynamicField> executeUdp( )
		{
			execute( out aP0_DynamicFormFields);
			return AV8DynamicFormFields ;
		}

		/// <summary>
		/// Prepares a separate instance with its own new context, copies the submit settings from
		/// this context, and initializes it before queueing it. Queueing happens last, so the
		/// worker never starts on an uninitialized object.
		/// </summary>
		public void executeSubmit( out GXBaseCollection<SdtMDFDynamicField> aP0_DynamicFormFields )
		{
			mdfloadsamplefields objmdfloadsamplefields;
			objmdfloadsamplefields = new mdfloadsamplefields();
			objmdfloadsamplefields.AV8DynamicFormFields = new GXBaseCollection<SdtMDFDynamicField>( context, "MDFDynamicField", "PortalCorredores");
			objmdfloadsamplefields.context.SetSubmitInitialConfig(context);
			objmdfloadsamplefields.initialize();
			// PropagateCulture wraps the callback so that the worker thread runs executePrivate on
			// the queued instance under the caller's culture settings.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objmdfloadsamplefields);
			aP0_DynamicFormFields=this.AV8DynamicFormFields;
		}

		/// <summary>
		/// Thread-pool callback. stateInfo is the instance queued by executeSubmit, so the cast to
		/// mdfloadsamplefields always matches the object that was passed in.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((mdfloadsamplefields)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The exception is written to the event log under this source name and then
				// rethrown unchanged.
				GXUtil.SaveToEventLog( "Upgrades for Test", e);
				throw;
			}
		}

		/// <summary>
		/// Each field follows the same pattern: create a new SdtMDFDynamicField, add it to the
		/// list, and then set its properties. Reassigning AV9DynamicFormField to a new object for
		/// the next field leaves the earlier fields' values untouched. Every field gets a numeric
		/// type code, and the codes used are 0 to 5.
		/// </summary>
		void executePrivate( )
		{
			// A new collection is built on every run, so calling the build again never adds to a
			// previous result.
			AV8DynamicFormFields = new GXBaseCollection<SdtMDFDynamicField>( context, "MDFDynamicField", "PortalCorredores");
			AV9DynamicFormField = new SdtMDFDynamicField(context) ;
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			// Field1 has no value and is the only type 0 field marked required. Field2 has the
			// same type but carries the text value "value" and is optional.
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field1";
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Sample text field";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 0;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = true;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = true;
			AV9DynamicFormField = new SdtMDFDynamicField(context) ;
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field2";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldvalue = "value";
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Text field with value";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 0;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = true;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = false;
			AV9DynamicFormField = new SdtMDFDynamicField(context) ;
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field3";
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Bool field";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 4;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = true;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = false;
			AV9DynamicFormField = new SdtMDFDynamicField(context) ;
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field4";
			// Field4 differs from Field3 only in that its check value is set to true.
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 4;
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Checked field";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldvaluecheck = true;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = true;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = false;
			AV9DynamicFormField = new SdtMDFDynamicField(context) ;
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field5";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 1;
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Numeric field";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = true;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = false;
			AV9DynamicFormField = new SdtMDFDynamicField(context) ;
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field6";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 1;
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Numeric with value";
			// Shows a preset numeric value. For example, Field6 starts at 123 and must be filled,
			// while Field5 starts empty and is optional.
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldvaluenumeric = 123;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = true;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = true;
			AV9DynamicFormField = new SdtMDFDynamicField(context) ;
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field7";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 2;
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Decimal field";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = true;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = false;
			AV9DynamicFormField = new SdtMDFDynamicField(context) ;
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field8";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 2;
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Decimal with value";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldvaluedecimal = 125.05m;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = true;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = true;
			AV9DynamicFormField = new SdtMDFDynamicField(context) ;
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field9";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 3;
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Date field";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = true;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = true;
			AV9DynamicFormField = new SdtMDFDynamicField(context) ;
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field10";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 3;
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Date with value";
			// Today is read from the context, so the preset date is the date of the run, not a
			// fixed date.
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldvaluedate = DateTimeUtil.Today( context);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = true;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = false;
			AV9DynamicFormField = new SdtMDFDynamicField(context) ;
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field11";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 2;
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Disabled field";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldvaluedecimal = 125.05m;
			// Field11 repeats Field8's value of 125.05 but is disabled and optional, so it can be
			// shown without being edited.
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = false;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = false;
			AV9DynamicFormField = new SdtMDFDynamicField(context) ;
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "Field12";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 3;
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Disabled date";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldvaluedate = DateTimeUtil.Today( context);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = false;
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldrequired = false;
			AV9DynamicFormField = new SdtMDFDynamicField(context) ;
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "FieldCombo1";
			// Combo values are written as code:label pairs separated by semicolons. In this list
			// the codes are "cval 1", "cval 2" and "cval 3". Enabled and required are not set on
			// the combo fields, so they keep the object's initial values unless the code sets
			// them.
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldcombovalues = "cval 1:CVombo Valor 1;cval 2:CVombo Valor 2;cval 3:CVombo Valor 3";
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Enum field";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 5;
			AV9DynamicFormField = new SdtMDFDynamicField(context) ;
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "FieldCombo2";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldcombovalues = "vvv 1:Descripcion 1;vv 2:Descripcion 2;vv 3:Descripcion 3";
			// The selected value is given by code, not by label. Here "vv 2" matches the code of
			// the second pair, whose label is "Descripcion 2".
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldvalue = "vv 2";
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Enum with selected value";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 5;
			AV9DynamicFormField = new SdtMDFDynamicField(context) ;
			AV8DynamicFormFields.Add(AV9DynamicFormField, 0);
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldname = "FieldCombo3Dis";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldcombovalues = "1:D1;2:No Editable2;3:D3";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldvalue = "2";
			AV9DynamicFormField.gxTpr_Mdfdynamicfielddescription = "Disabled enum";
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldtype = 5;
			// The only combo field that is explicitly disabled. Its preset value "2" selects the
			// pair labelled "No Editable2".
			AV9DynamicFormField.gxTpr_Mdfdynamicfieldenabled = false;
			// Runs at the end of every build, so on both the direct path and the queued path.
			cleanup();
		}

		/// <summary>
		/// Connections are closed only when this instance owns its context (IsMain).
		/// exitApplication then runs in both cases.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// Resets the context error code to 0 before the build. The field object created here is
		/// replaced by the first one executePrivate creates.
		/// </summary>
		public override void initialize( )
		{
			AV9DynamicFormField = new SdtMDFDynamicField(context) ;
			context.Gx_err = 0;
		}

		/// <summary>
		/// Written only by executeUdp, which uses it as the out target of execute.
		/// </summary>
		private GXBaseCollection<SdtMDFDynamicField> aP0_DynamicFormFields ;
		/// <summary>
		/// The list being built. executePrivate replaces it, and execute and executeUdp hand it
		/// back to the caller.
		/// </summary>
		private GXBaseCollection<SdtMDFDynamicField> AV8DynamicFormFields ;
		/// <summary>
		/// The field currently being filled. It is replaced once for every entry added to the list.
		/// </summary>
		private SdtMDFDynamicField AV9DynamicFormField ;
	}

}
