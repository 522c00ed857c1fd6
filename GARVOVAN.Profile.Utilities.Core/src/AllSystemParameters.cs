using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// All parameters grouped together.
	/// </summary>
	[Serializable]
	public class AllSystemParameters
	{
		#region AllSysParameters member methods

		/// <summary>
		/// default constructor.
		/// </summary>
		public AllSystemParameters()
		{
		}

		/// <summary>
		/// Constructor with byte array argument.
		/// </summary>
		/// <param name="Data">resulting parameter data.</param>
		public AllSystemParameters(byte[] Data)
		{
			//  load in new data, offset by the header of 16 bytes
			int offset = 16;
			// The first 16 bytes of input are a header and are skipped. Each block's size comes
			// from its own GetAsByteArray length, so this order must match the write order in
			// GetAsByteArray.
			sysParams = new SystemParameters(Data, offset);
			offset += sysParams.GetAsByteArray().Length;
			ultParams = new UltrasonicParameters(Data, offset);
			offset += ultParams.GetAsByteArray().Length;
			velParams = new VelocityParameters(Data, offset);
			offset += velParams.GetAsByteArray().Length;
			prsParams = new PressureParameters(Data, offset);
			offset += prsParams.GetAsByteArray().Length;
			fltParams = new FloatParameters(Data, offset);
			offset += fltParams.GetAsByteArray().Length;
			gwParams = new GatewayParameters(Data, offset);
			// 12 bytes are skipped between the gateway block and the analog input block.
			// GetAsByteArray leaves the same gap.
			offset += gwParams.GetAsByteArray().Length + 12; // (padding for commparams)
			aniParams = new AnalogInputParameters(Data, offset);
			offset += aniParams.GetAsByteArray().Length;
			anoParams = new AnalogOutputParameters(Data, offset);
			offset += anoParams.GetAsByteArray().Length;
			rainParams = new RainParameters(Data, offset);
			offset += rainParams.GetAsByteArray().Length;
			pipeParams = new PipeCurveParameters(Data, offset);
			offset += pipeParams.GetAsByteArray().Length;
			flowParams = new FlowLossParameters(Data, offset);
		}

		/// <summary>
		/// Returns the class as a byte array.
		/// </summary>
		public byte[] GetAsByteArray()
		{
            //  get individual parameter objects as byte arrays
			byte[] sysParamArr = sysParams.GetAsByteArray();
			byte[] ultParamArr = ultParams.GetAsByteArray();
            byte[] velParamArr = velParams.GetAsByteArray();
			byte[] prsParamArr = prsParams.GetAsByteArray();
			byte[] fltParamArr = fltParams.GetAsByteArray();
			byte[] gwParamArr = gwParams.GetAsByteArray();
			byte[] aniParamArr = aniParams.GetAsByteArray();
			byte[] anoParamArr = anoParams.GetAsByteArray();
			byte[] rainParamArr = rainParams.GetAsByteArray();
            byte[] pipeParamArr = pipeParams.GetAsByteArray();
            byte[] flowParamArr = flowParams.GetAsByteArray();

			// The output has no 16-byte header. Passing it straight back to the byte array
			// constructor would shift every block by 16 bytes.
			int bLength = 
				  sysParamArr.Length
				+ ultParamArr.Length
                + velParamArr.Length
                + prsParamArr.Length
                + fltParamArr.Length
                + gwParamArr.Length
                + aniParamArr.Length
                + anoParamArr.Length
                + rainParamArr.Length
				+ pipeParamArr.Length
                + flowParamArr.Length
                + 12; //  added to handle an error that missed padding in the parameter stream...

			byte[] Data = new byte[bLength];
			int offset = 0;

            //  copy to byte array
			Array.Copy(sysParamArr, 0, Data, offset, sysParamArr.Length);
			offset += sysParamArr.Length;
			Array.Copy(ultParamArr, 0, Data, offset, ultParamArr.Length);
			offset += ultParamArr.Length;
            Array.Copy(velParamArr, 0, Data, offset, velParamArr.Length);
            offset += velParamArr.Length;
            Array.Copy(prsParamArr, 0, Data, offset, prsParamArr.Length);
            offset += prsParamArr.Length;
            Array.Copy(fltParamArr, 0, Data, offset, fltParamArr.Length);
            offset += fltParamArr.Length;
            Array.Copy(gwParamArr, 0, Data, offset, gwParamArr.Length);
            // These 12 bytes are left as zero. They keep the analog input block at the same offset
            // the constructor reads from.
            offset += gwParamArr.Length + 12;  // (once again, a padding problem on Triton initially created...)
            Array.Copy(aniParamArr, 0, Data, offset, aniParamArr.Length);
            offset += aniParamArr.Length;
            Array.Copy(anoParamArr, 0, Data, offset, anoParamArr.Length);
            offset += anoParamArr.Length;
            Array.Copy(rainParamArr, 0, Data, offset, rainParamArr.Length);
			offset += rainParamArr.Length;
			Array.Copy(pipeParamArr, 0, Data, offset, pipeParamArr.Length);
			offset += pipeParamArr.Length;
            Array.Copy(flowParamArr, 0, Data, offset, flowParamArr.Length);

			return Data;
		}

		#endregion

		#region AllSysParameters - Members

		/// <summary>
		/// System parameters.
		/// </summary>
		SystemParameters	sysParams	= new SystemParameters();

		/// <summary>
		/// Ultrasonc parameters.
		/// </summary>
		UltrasonicParameters ultParams = new UltrasonicParameters();

        /// <summary>
        /// Velocity parameters.
        /// </summary>
        VelocityParameters velParams = new VelocityParameters();

		/// <summary>
		/// Pressure parameters.
		/// </summary>
		PressureParameters prsParams = new PressureParameters();

		/// <summary>
		/// Float parameters.
		/// </summary>
		FloatParameters fltParams = new FloatParameters();

		/// <summary>
		/// Gateway parameters.
		/// </summary>
		GatewayParameters gwParams = new GatewayParameters();

        /// <summary>
        /// Analog input parameters.
        /// </summary>
        AnalogInputParameters aniParams = new AnalogInputParameters();

        /// <summary>
        /// Analog output parameters.
        /// </summary>
        AnalogOutputParameters anoParams = new AnalogOutputParameters();

        /// <summary>
        /// Rain parameters.
        /// </summary>
        RainParameters rainParams = new RainParameters();
		
        /// <summary>
		/// Pipe curve parameters.
		/// </summary>
		PipeCurveParameters	pipeParams = new PipeCurveParameters();

		/// <summary>
		/// Flow Loss parameters.
		/// </summary>
		FlowLossParameters flowParams = new FlowLossParameters();

		#endregion

		#region AllSysParameters - Properties
	
		/// <summary>
		/// Access System parameters.
		/// </summary>
		public SystemParameters SystemParams { get {return sysParams;} set {sysParams = value;} }

		/// <summary>
		/// Access Ultrasonic parameters.
		/// </summary>
		public UltrasonicParameters UltraParams { get{return ultParams;} set{ultParams = value;} }

        /// <summary>
        /// Access Velocity parameters.
        /// </summary>
        public VelocityParameters VelocityParams { get { return velParams; } set { velParams = value; } }

		/// <summary>
		/// Access Pressure parameters.
		/// </summary>
		public PressureParameters PressureParams { get{return prsParams;} set{prsParams = value;} }

		/// <summary>
		/// Access Float parameters.
		/// </summary>
		public FloatParameters FloatParams { get {return fltParams;} set {fltParams = value;} }

		/// <summary>
		/// Access Gateway parameters.
		/// </summary>
		public GatewayParameters GatewayParams { get {return gwParams;} set {gwParams = value;} }

        /// <summary>
        /// Access Analog Input parameters.
        /// </summary>
        public AnalogInputParameters AnalogInParams { get { return aniParams; } set { aniParams = value; } }

        /// <summary>
        /// Access Analog Output parameters.
        /// </summary>
        public AnalogOutputParameters AnalogOutParams { get { return anoParams; } set { anoParams = value; } }

        /// <summary>
        /// Access Rain parameters.
        /// </summary>
        public RainParameters RainParams { get {return rainParams;} set {rainParams = value;} }

        /// <summary>
		/// Access Pipe Curve parameters.
		/// </summary>
		public PipeCurveParameters PipeCurveParams { get {return pipeParams;} set {pipeParams = value;} }

		/// <summary>
		/// Access Flow Loss parameters.
		/// </summary>
		public FlowLossParameters FlowLossParams { get {return flowParams;} set {flowParams = value;} }

		#endregion
	}
}
