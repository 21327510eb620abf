// Stand-in for the hand-held's scanner SDK (Symbol's Barcode component, a device that is not
// rebuilt here). It holds only the members that Form1 uses. Its one behaviour: each line on the
// program's standard input is one scan, raised as OnRead on the UI thread while EnableScanner is
// true; a line that comes while it is false is dropped, and reading stops at the end of input.
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace Symbol
{
	public enum Results { SUCCESS }
}

namespace Symbol.Barcode
{
	public class ReaderData
	{
		public Results Result;
		public string Text;
	}

	public static class I2OF5
	{
		public enum CheckDigitSchemes { None }
	}

	public static class MSI
	{
		public enum CheckDigitCounts { One }
		public enum CheckDigitSchemes { Mod10_Mod11 }
	}

	public static class UPC
	{
		public enum Preambles { None, SysChar }
	}
}

namespace Barcode
{
	public enum DisabledEnabled { Disabled, Enabled, Default }
	public enum AIM_MODE { DEVICE_DEFAULT }
	public enum AIM_TYPE { DEVICE_DEFAULT }
	public enum DPM_MODE { DEVICE_DEFAULT }
	public enum FOCUS_MODE { DEVICE_DEFAULT }
	public enum FOCUS_POSITION { DEVICE_DEFAULT }
	public enum ILLUMINATION_MODE { DEVICE_DEFAULT }
	public enum INVERSE1D_MODE { DEVICE_DEFAULT }
	public enum LINEAR_SECURITY_LEVEL { DEVICE_DEFAULT }
	public enum PICKLIST_MODE { DEVICE_DEFAULT }
	public enum VIEWFINDER_FEEDBACK { DEVICE_DEFAULT }
	public enum VIEWFINDER_MODE { DEVICE_DEFAULT }
	public enum DBP_MODE { DEVICE_DEFAULT }
	public enum RASTER_MODE { DEVICE_DEFAULT }
	public enum CodeIdTypes { None }
	public enum ScanTypes { Foreground }

	public class Barcode : Component
	{
		public delegate void ScannerReadEventHandler(object sender, Symbol.Barcode.ReaderData readerData);

		public event ScannerReadEventHandler OnRead;

		public int BufferSize;
		public string DeviceName;
		/// <summary>
		/// In this stub the decoder, reader and scan settings are only stored and never read, so
		/// setting them changes nothing, whereas on the device the real component configures the
		/// scanner with them.
		/// </summary>
		public readonly DecoderParams DecoderParameters = new DecoderParams();
		public readonly ReaderParams ReaderParameters = new ReaderParams();
		public readonly ScanParams ScanParameters = new ScanParams();

		private volatile bool _EnableScanner;
		private SynchronizationContext UIContext;

		public Barcode()
		{
			// Standard input is taken when the component is constructed and read from then on,
			// even before the scanner is enabled, so a caller has to swap Console.In before it
			// creates the component, as the tests do with Console.SetIn before Form1.Main.
			Thread Reader = new Thread(ReadLines);
			Reader.IsBackground = true;
			Reader.Start(Console.In);
		}

		public bool EnableScanner {
			get { return _EnableScanner; }
			set {
				// The scanner is switched on from the UI thread, so scans are raised there.
				if (value && UIContext == null) {
					UIContext = SynchronizationContext.Current ?? new SynchronizationContext();
				}
				_EnableScanner = value;
			}
		}

		private void ReadLines(object Input)
		{
			string Line;
			while ((Line = ((TextReader)Input).ReadLine()) != null) {
				if (_EnableScanner) {
					UIContext.Post(RaiseOnRead, Line);
				}
			}
		}

		private void RaiseOnRead(object Line)
		{
			if (_EnableScanner && OnRead != null) {
				Symbol.Barcode.ReaderData Data = new Symbol.Barcode.ReaderData();
				Data.Result = Symbol.Results.SUCCESS;
				Data.Text = (string)Line;
				OnRead(this, Data);
			}
		}
	}

	public class DecoderParams
	{
		public DisabledEnabled CODABAR, CODE128, CODE39, CODE93, D2OF5, EAN13, EAN8, I2OF5, KOREAN_3OF5, MSI, UPCA, UPCE0;
		public readonly CodabarParams CODABARParams = new CodabarParams();
		public readonly Code128Params CODE128Params = new Code128Params();
		public readonly Code39Params CODE39Params = new Code39Params();
		public readonly RedundancyParams CODE93Params = new RedundancyParams();
		public readonly RedundancyParams D2OF5Params = new RedundancyParams();
		public readonly Ean8Params EAN8Params = new Ean8Params();
		public readonly I2of5Params I2OF5Params = new I2of5Params();
		public readonly MsiParams MSIParams = new MsiParams();
		public readonly UpcParams UPCAParams = new UpcParams();
		public readonly UpcParams UPCE0Params = new UpcParams();
	}

	public class CodabarParams
	{
		public bool ClsiEditing, NotisEditing, Redundancy;
	}

	public class Code128Params
	{
		public bool EAN128, ISBT128, Other128, Redundancy;
	}

	public class Code39Params
	{
		public bool Code32Prefix, Concatenation, ConvertToCode32, FullAscii, Redundancy, ReportCheckDigit, VerifyCheckDigit;
	}

	public class RedundancyParams
	{
		public bool Redundancy;
	}

	public class Ean8Params
	{
		public bool ConvertToEAN13;
	}

	public class I2of5Params
	{
		public Symbol.Barcode.I2OF5.CheckDigitSchemes CheckDigitScheme;
		public bool ConvertToEAN13, Redundancy, ReportCheckDigit;
	}

	public class MsiParams
	{
		public Symbol.Barcode.MSI.CheckDigitCounts CheckDigitCount;
		public Symbol.Barcode.MSI.CheckDigitSchemes CheckDigitScheme;
		public bool Redundancy, ReportCheckDigit;
	}

	public class UpcParams
	{
		public Symbol.Barcode.UPC.Preambles Preamble;
		public bool ConvertToUPCA, ReportCheckDigit;
	}

	public class ReaderParams
	{
		public readonly ReaderSpecificParams ReaderSpecific = new ReaderSpecificParams();
	}

	public class ReaderSpecificParams
	{
		public readonly ContactParams ContactSpecific = new ContactParams();
		public readonly ImagerParams ImagerSpecific = new ImagerParams();
		public readonly LaserParams LaserSpecific = new LaserParams();
	}

	public class ContactParams
	{
		public int InitialScanTime, PulseDelay, QuietZoneRatio;
	}

	public class ImagerParams
	{
		public int AimDuration, BeamTimer, ImageCaptureTimeout, ImageCompressionTimeout, PointerTimer, VFFeedbackTime;
		public AIM_MODE AimMode;
		public AIM_TYPE AimType;
		public DPM_MODE DPMMode;
		public FOCUS_MODE FocusMode;
		public FOCUS_POSITION FocusPosition;
		public ILLUMINATION_MODE IlluminationMode;
		public INVERSE1D_MODE Inverse1DMode;
		public LINEAR_SECURITY_LEVEL LinearSecurityLevel;
		public DisabledEnabled PicklistMode, PoorQuality1DMode;
		public PICKLIST_MODE PicklistModeEx;
		public VIEWFINDER_FEEDBACK VFFeedback;
		public VIEWFINDER_MODE VFMode;
		public readonly ViewfinderPosition VFPosition = new ViewfinderPosition();
	}

	public class ViewfinderPosition
	{
		public int Bottom, Left, Right, Top;
	}

	public class LaserParams
	{
		public int AimDuration, BeamTimer, PointerTimer, RasterHeight;
		public AIM_MODE AimMode;
		public AIM_TYPE AimType;
		public DisabledEnabled BidirRedundancy, ControlScanLed, KlasseEinsEnable, NarrowBeam, ScanLedLogicLevel;
		public DBP_MODE DBPMode;
		public LINEAR_SECURITY_LEVEL LinearSecurityLevel;
		public RASTER_MODE RasterMode;
	}

	public class ScanParams
	{
		public int BeepFrequency, BeepTime, LedTime;
		public CodeIdTypes CodeIdType;
		public ScanTypes ScanType;
		public string WaveFile;
	}
}
