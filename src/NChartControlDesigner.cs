/*
 * Design-time designer for ChartControl that adds verbs to open a wizard, an editor, a print
 * dialog and an image export dialog, and to clear the chart. It also repaints the chart whenever
 * the designer reports a component change. Initialize registers the designer as a serialization
 * provider and subscribes to the component change service, and Dispose undoes both, so the two
 * must stay paired. The verbs other than Print finish by reporting the chart's State property as
 * changed, which notifies the designer host. GetSerializer sends certain chart collection types to
 * a placeholder serializer when the property being serialized belongs to this component.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Drawing.Printing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;

namespace Xceed.Chart
{
	/// <summary>
	///  Designer Class
	/// </summary>
	internal class NChartControlDesigner : ControlDesigner, IDesignerSerializationProvider
	{
		#region Constructor

		public NChartControlDesigner() {}
		
		#endregion

		/// <summary>
		/// A new collection is built on every get, and the verbs are listed in the order they are
		/// added here.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get 
			{
				DesignerVerb dv;
				EventHandler eh;
				DesignerVerbCollection dvc = new DesignerVerbCollection();

				eh = new EventHandler( this.OnShowWizardVerb );
				dv = new DesignerVerb( "Show Chart Wizard...", eh );
				dvc.Add(dv);
				
				eh = new EventHandler( this.OnShowChartEditor );
				dv = new DesignerVerb( "Show Chart Editor...", eh );
				dvc.Add(dv);

				eh = new EventHandler( this.OnClearVerb );
				dv = new DesignerVerb( "Clear Chart Control", eh );
				dvc.Add(dv);
									
				eh = new EventHandler( this.OnPrintPreviewVerb );
				dv = new DesignerVerb( "Print...", eh );
				dvc.Add(dv);

				eh = new EventHandler( this.OnShowExportDialog );
				dv = new DesignerVerb( "Show Image Export Dialog...", eh );
				dvc.Add(dv);

				return dvc;
			}
		}

		/// <summary>
		/// This is subscribed to the change service, so it runs for any component change in the
		/// designer, not just this chart's, and each one repaints the chart.
		/// </summary>
		public void OnComponentChanged( object sender, ComponentChangedEventArgs ce )
		{
			ChartControl chart = (ChartControl) this.Control;

			// let the control do refresh things
			chart.Refresh();  
		}

		public void OnClearVerb( object sender, EventArgs e )
		{
			// cast the chart control
			ChartControl chart = (ChartControl) this.Control;
								
			chart.Clear();
			
			// repaint
			chart.Refresh();

			// Reports State as changed with a null old value, so the host learns the chart was
			// modified after Clear.
			PropertyDescriptorCollection pc = TypeDescriptor.GetProperties(base.Component);
			PropertyDescriptor pd = pc.Find("State" , true);
			base.RaiseComponentChanged(pd, null, chart.State);			
		}

		public void OnShowWizardVerb( object sender, EventArgs e )
		{
			// cast the chart control
			ChartControl chart = (ChartControl) this.Control;

			// call the wizard
			using( NChartWizardForm wizard = chart.Wizard )
				wizard.ShowDialog();
			// The wizard from chart.Wizard is disposed once its dialog closes, and this
			// notification follows whatever result the dialog returned.
			PropertyDescriptorCollection pc = TypeDescriptor.GetProperties(base.Component);
			PropertyDescriptor pd = pc.Find("State" , true);
			base.RaiseComponentChanged(pd, null, chart.State);			
		}

		public void OnShowChartEditor( object sender, EventArgs e )
		{
			// cast the chart control
			ChartControl chart = (ChartControl) this.Control;

			// call the editor			
			chart.ShowEditor();

			// The change is reported unconditionally, even if the editor made no edits.
			PropertyDescriptorCollection pc = TypeDescriptor.GetProperties(base.Component);
			PropertyDescriptor pd = pc.Find("State" , true);
			base.RaiseComponentChanged(pd, null, chart.State);			
		}

		public void OnPrintPreviewVerb( object sender, EventArgs e )
		{
			// show the Print Preview dialog			
			PrintManager pm = new PrintManager((ChartControl) this.Control);
			// Unlike the other verbs, no component change is raised after this dialog.
			pm.ShowDialog();			
		}

		public void OnShowExportDialog( object sender, EventArgs e)
		{
			// cast the chart control
			ChartControl chart = (ChartControl) this.Control;

			// call the image export manager
			chart.ImageExport.ShowDialog();

			PropertyDescriptorCollection pc = TypeDescriptor.GetProperties(base.Component);
			PropertyDescriptor pd = pc.Find("State" , true);
			base.RaiseComponentChanged(pd, null, chart.State);			
		}

		/// <summary>
		/// Removes exactly what Initialize added, and either service may be absent, hence the null
		/// checks. Removing with a new delegate works because delegates compare equal by target and
		/// method.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			IDesignerSerializationManager manager = (IDesignerSerializationManager) GetService(typeof(IDesignerSerializationManager));
			if(manager != null)
			{
				manager.RemoveSerializationProvider(this);
			}

			IComponentChangeService changeService = (IComponentChangeService) GetService(typeof(IComponentChangeService));
			if(changeService != null)
			{
				changeService.ComponentChanged -= new ComponentChangedEventHandler(this.OnComponentChanged);
			}

			base.Dispose(disposing);
		}

		public override void Initialize(IComponent component)
		{
			// Runs first so the designer is bound to the component before services are requested
			// through it.
			base.Initialize(component);

			IDesignerSerializationManager manager = (IDesignerSerializationManager) GetService(typeof(IDesignerSerializationManager));
			if(manager != null)
			{
				manager.AddSerializationProvider(this);
			}

			IComponentChangeService changeService = (IComponentChangeService) GetService(typeof(IComponentChangeService));
			if(changeService != null)
			{
				changeService.ComponentChanged += new ComponentChangedEventHandler(this.OnComponentChanged);
			}
		}

		/// <summary>
		/// This method is used to deserialize serializable collection types.
		/// </summary>
		public object GetSerializer(IDesignerSerializationManager manager,object currentSerializer,System.Type objectType , System.Type serializerType)
		{
			// skip serialization of collection types
			if( (objectType == typeof(ChartCollection)) ||
				(objectType == typeof(LegendCollection)) ||
				(objectType == typeof(ChartLabelCollection)) ||
				(objectType == typeof(WatermarkCollection)) ||
				(objectType == typeof(InteractivityOperationsCollection))            
			    )
			{
				// This descriptor identifies the property being serialized. Only when it is
				// declared on a type the component is assignable to is the placeholder's
				// serializer substituted, so these collections on unrelated components keep their
				// normal serializer.
				PropertyDescriptor propDesc = manager.Context[typeof(PropertyDescriptor)] as PropertyDescriptor;
				if(propDesc != null)
					if(propDesc.ComponentType.IsAssignableFrom(this.Component.GetType()))
						return manager.GetSerializer(typeof(DummySerializableType) , serializerType);
			}

			// Other types, or a missing or non-matching descriptor, keep the serializer already
			// chosen.
			return currentSerializer;
		}
		
		/// <summary>
		/// This type is used to skip the deserialization of the collection.
		/// </summary>
		[Serializable]
		public class DummySerializableType{}

	}
	
	
}
