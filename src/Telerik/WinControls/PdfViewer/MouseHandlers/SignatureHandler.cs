/*
 * Makes a press on a PDF signature field open signature dialogs, and sends other presses to field
 * editing. ShouldHandleMouse claims the pointer only when the base handler agrees and a signature
 * widget with a SignatureField lies under it. RegisterMouseLeftButtonDown first shows the
 * signature dialog. If that dialog returns false, it shows the sign dialog next. Other annotations
 * go to the viewer element's EditingFields together with the element under the pointer.
 */
namespace Telerik.WinControls.PdfViewer.MouseHandlers
{
	using System.Drawing;
	using Telerik.WinControls.PdfViewer.MouseHandlers.Args;
	using Telerik.WinControls.UI;
	using Telerik.Windows.Documents.Fixed.Model;
	using Telerik.Windows.Documents.Fixed.Model.Annotations;
	using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;

	internal class SignatureHandler : AnnotationsHandler
	{
		public SignatureHandler(MouseHandlersController controller, IFixedDocumentPresenter presenter, SelectionHandler selectionHandler)
			: base(controller, presenter, selectionHandler)
		{
		}

		public override bool ShouldHandleMouse(Telerik.Fixed.Legacy.Point position)
		{
			bool shouldHandle = base.ShouldHandleMouse(position);

			if (shouldHandle)
			{
				RadFixedPage page;
				Annotation annotation;

				this.GetAnnotation(position, out page, out annotation);

				SignatureWidget signatureWidget = annotation as SignatureWidget;
				if (signatureWidget != null)
				{
					SignatureField signatureField = signatureWidget.Field as SignatureField;
					return signatureField != null;
				}
			}

			return false;
		}

		public override void RegisterMouseLeftButtonDown(MouseLeftButtonDownArgs args)
		{
			RadPdfViewerElement element = this.Presenter as RadPdfViewerElement;

			RadFixedPage page;
			Annotation annotation;

			this.GetAnnotation(args.Position, out page, out annotation);

			SignatureWidget signatureWidget = annotation as SignatureWidget;
			if (signatureWidget != null)
			{
				SignatureField signatureField = signatureWidget.Field as SignatureField;
				if (signatureField != null && element != null)
				{
					// The sign dialog is offered only when the first dialog returns false.
					bool validated = element.ShowSignatureDialog(signatureField);
					if (!validated)
					{
						element.ShowSignSignatureDialog(signatureField);
					}

					args.IsHandled = true;
				}
			}
			else
			{
				if (element != null)
				{
					RadElement radElement = element.ElementTree.GetElementAtPoint((System.Drawing.Point)args.Position);
					element.EditingFields.ProcessAnnotation(annotation, page, radElement);

					// A hit on a plain page element leaves the press unhandled, so other handlers
					// can still take it.
					args.IsHandled = !(radElement is RadFixedPageElement);
				}
			}
		}

		public override string Name
		{
			get
			{
				return DefaultMouseHandlers.SignatureHandler;
			}
		}
	}
}
