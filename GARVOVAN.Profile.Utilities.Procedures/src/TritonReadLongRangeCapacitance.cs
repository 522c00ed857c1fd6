/*
 * Takes a single long range capacitance reading from a Triton long range depth device over the
 * Yapp link. Read clears mResults, checks that the device is present and of the long range type,
 * raises a status message, stamps the time and sends the request. The capacitance and quality from
 * the reply become the stored result. ReadValue runs Read and returns the capacitance from it.
 */
using System;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public class TritonReadLongRangeCapacitance : YappReadDevice
    {
        public override event CommunicationStatusDelegate communicationStatus;

        public TritonReadLongRangeCapacitance(Yapp yappComm, int tzOffset) : base(yappComm, tzOffset)
        {
        }

        public override SensorResults Read(Device device)
        {
            mResults = null;

            if (device == null)
            {
                throw new ArgumentNullException("Device is null.");
            }
            // Only long range devices are accepted, checked before anything is sent.
            TritonLongRangeDepth desc = device as TritonLongRangeDepth;
            if (desc == null)
            {
                throw new Exception("Device must be a long range sensor.");
            }

            // This uses the LongRangeCapacitance selector. The only setting sent from the
            // device is the sensor channel.
            GARVOVAN.Profile.Utilities.Core.ComboSensor sensor = GARVOVAN.Profile.Utilities.Core.ComboSensor.LongRangeCapacitance;

            if (communicationStatus != null)
            {
                communicationStatus("Reading long range capacitance");
            }

            // The stamp is the local clock moved by timeZoneOffset hours and is taken just before
            // the request, so it marks when the reading began.
            DateTime results_dt = System.DateTime.Now.AddHours(timeZoneOffset);

            LongRangeCapacitanceReading result = mComm.ReadLongRangeCapacitance(sensor, desc.Channel);

            mResults = new LongRangeCapacitanceResults(results_dt, device.InstallationNumber,
                result.Capacitance, result.Quality);

            return mResults;
        }

        public override float ReadValue(Device device)
        {
            float ret = 0;

            Read(device);
            if (mResults != null)
            {
                // Read sets mResults on every path that returns, so this branch is taken whenever
                // Read does not throw.
                ret = ((LongRangeCapacitanceResults)mResults).Capacitance;
            }

            return ret;
        }

    }
}
