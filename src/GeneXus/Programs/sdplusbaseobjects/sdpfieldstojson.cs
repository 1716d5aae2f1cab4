/*
 * Builds one string from a collection of dynamic form fields. Each field adds a brace-wrapped
 * pair: its name, a colon, and a value chosen by the field's type code. execute resets the result,
 * initializes state, runs the loop and hands back the string. executeUdp returns that string as a
 * value. executeSubmit queues the loop on a separate instance on the thread pool. The loop ends by
 * calling cleanup, which closes connections only when the instance was created as main.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;

namespace GeneXus.Programs.sdplusbaseobjects {
   public class sdpfieldstojson : GXProcedure
   {
      /// <summary>
      /// Creates its own context and loads the data stores, then marks the instance as main so
      /// cleanup closes the connections it opened.
      /// </summary>
      public sdpfieldstojson( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Shares the caller's context; IsMain false leaves closing its connections to the caller.
      /// </summary>
      public sdpfieldstojson( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( GXBaseCollection<SdtMDFDynamicField> aP0_DynamicFormFields ,
                           out string aP1_FormFieldsJson )
      {
         this.AV8DynamicFormFields = aP0_DynamicFormFields;
         // The result must be reset on every call because executePrivate only appends to it.
         this.AV9FormFieldsJson = "" ;
         initialize();
         executePrivate();
         aP1_FormFieldsJson=this.AV9FormFieldsJson;
      }

      public string executeUdp( GXBaseCollection<SdtMDFDynamicField> aP0_DynamicFormFields )
      {
         // The field aP1_FormFieldsJson exists only to receive the out parameter; the returned
         // value is the same string.
         execute(aP0_DynamicFormFields, out aP1_FormFieldsJson);
         return AV9FormFieldsJson ;
      }

      public void executeSubmit( GXBaseCollection<SdtMDFDynamicField> aP0_DynamicFormFields ,
                                 out string aP1_FormFieldsJson )
      {
         sdpfieldstojson objsdpfieldstojson;
         // The background run gets its own instance, so its inputs and result string are not
         // shared with this one.
         objsdpfieldstojson = new sdpfieldstojson();
         objsdpfieldstojson.AV8DynamicFormFields = aP0_DynamicFormFields;
         objsdpfieldstojson.AV9FormFieldsJson = "" ;
         objsdpfieldstojson.context.SetSubmitInitialConfig(context);
         objsdpfieldstojson.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objsdpfieldstojson);
         aP1_FormFieldsJson=this.AV9FormFieldsJson;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((sdpfieldstojson)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged and then rethrown, so the failure still surfaces on the
            // worker thread.
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         // Items are read from index 1 through Count, so an empty collection leaves the result as
         // "".
         AV13GXV1 = 1;
         while ( AV13GXV1 <= AV8DynamicFormFields.Count )
         {
            AV10DynamicFormField = AV8DynamicFormFields.Item(AV13GXV1);
            // Pairs are concatenated with no separator, so two fields give, for example,
            // "{a:1}{b:2}".
            AV9FormFieldsJson = AV9FormFieldsJson + "{" + AV10DynamicFormField.gxTpr_Mdfdynamicfieldname + ":";
            // Every check compares the same type value, so at most one branch appends. A code
            // outside 0 to 5 leaves the pair as "{name:}".
            if ( AV10DynamicFormField.gxTpr_Mdfdynamicfieldtype == 0 )
            {
               AV9FormFieldsJson += AV10DynamicFormField.gxTpr_Mdfdynamicfieldvalue;
            }
            if ( AV10DynamicFormField.gxTpr_Mdfdynamicfieldtype == 4 )
            {
               AV9FormFieldsJson += StringUtil.BoolToStr( AV10DynamicFormField.gxTpr_Mdfdynamicfieldvaluecheck);
            }
            if ( AV10DynamicFormField.gxTpr_Mdfdynamicfieldtype == 3 )
            {
               // The date is formatted by the context's local util, using "/" as the separator.
               AV9FormFieldsJson += context.localUtil.DToC( AV10DynamicFormField.gxTpr_Mdfdynamicfieldvaluedate, 2, "/");
            }
            if ( AV10DynamicFormField.gxTpr_Mdfdynamicfieldtype == 1 )
            {
               // Padded to width 7 with no decimals; for example, 42 becomes "     42".
               AV9FormFieldsJson += StringUtil.Str( AV10DynamicFormField.gxTpr_Mdfdynamicfieldvaluenumeric, 7, 0);
            }
            if ( AV10DynamicFormField.gxTpr_Mdfdynamicfieldtype == 2 )
            {
               // Padded to width 9 with two decimals; for example, 3.5 becomes "     3.50".
               AV9FormFieldsJson += StringUtil.Str( AV10DynamicFormField.gxTpr_Mdfdynamicfieldvaluedecimal, 9, 2);
            }
            if ( AV10DynamicFormField.gxTpr_Mdfdynamicfieldtype == 5 )
            {
               AV9FormFieldsJson += AV10DynamicFormField.gxTpr_Mdfdynamicfieldvalue;
            }
            AV9FormFieldsJson += "}";
            AV13GXV1 = AV13GXV1+1;
         }
         // Runs only when the loop completes. An exception from a field skips it, including
         // exitApplication.
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            // Only a main instance owns its context's connections.
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // A placeholder that the loop replaces with each collection item in turn.
         AV10DynamicFormField = new SdtMDFDynamicField(context);
         context.Gx_err = 0;
      }

      private int AV13GXV1 ;
      private string AV9FormFieldsJson ;
      private string aP1_FormFieldsJson ;
      private GXBaseCollection<SdtMDFDynamicField> AV8DynamicFormFields ;
      private SdtMDFDynamicField AV10DynamicFormField ;
   }

}
