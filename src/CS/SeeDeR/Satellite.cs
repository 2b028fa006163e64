using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace SeeDeR
{
    // A satellite from its two-line element set. Observe propagates the mean elements as a
    // two-body (Kepler) orbit, with no drag or Earth-flattening terms.
    public class Satellite
    {
        private const double Mu = 398600.4418;                  // Earth's gravitational parameter, km^3/s^2
        private const double EarthRotation = 7.2921158553e-5;   // rad/s

        public string Name;
        private DateTime m_epoch;
        private double m_inclination;           // rad
        private double m_ascendingNode;         // rad
        private double m_eccentricity;
        private double m_argumentOfPerigee;     // rad
        private double m_meanAnomaly;           // rad, at the epoch
        private double m_meanMotion;            // rad/s

        // reads a file of element sets: a name line and the two element lines each
        public static SortedDictionary<string, Satellite> Load(string filename)
        {
            SortedDictionary<string, Satellite> satellites = new SortedDictionary<string, Satellite>();
            string[] lines = File.ReadAllLines(filename);
            for (int i = 0; i + 2 < lines.Length; i += 3)
            {
                Satellite satellite = new Satellite();
                satellite.Name = lines[i].Trim();
                int year = Int32.Parse(lines[i + 1].Substring(18, 2));
                satellite.m_epoch = new DateTime(year < 57 ? 2000 + year : 1900 + year, 1, 1, 0, 0, 0, DateTimeKind.Utc)
                    .AddDays(Number(lines[i + 1], 20, 12) - 1);
                satellite.m_inclination = Number(lines[i + 2], 8, 8) * Math.PI / 180;
                satellite.m_ascendingNode = Number(lines[i + 2], 17, 8) * Math.PI / 180;
                satellite.m_eccentricity = Number(lines[i + 2], 26, 7) * 1e-7;
                satellite.m_argumentOfPerigee = Number(lines[i + 2], 34, 8) * Math.PI / 180;
                satellite.m_meanAnomaly = Number(lines[i + 2], 43, 8) * Math.PI / 180;
                satellite.m_meanMotion = Number(lines[i + 2], 52, 11) * 2 * Math.PI / 86400;
                satellites[satellite.Name] = satellite;
            }
            return satellites;
        }

        // where the satellite is seen from the ground station at the given UTC time
        public Observation Observe(GroundStation station, DateTime utc)
        {
            // position and velocity in the orbital plane, x towards perigee
            double e = m_eccentricity;
            double a = Math.Pow(Mu / (m_meanMotion * m_meanMotion), 1.0 / 3);
            double M = m_meanAnomaly + m_meanMotion * (utc - m_epoch).TotalSeconds;
            double E = M;
            for (int k = 0; k < 20; k++)
                E -= (E - e * Math.Sin(E) - M) / (1 - e * Math.Cos(E));
            double r = a * (1 - e * Math.Cos(E));
            double b = Math.Sqrt(1 - e * e);
            double px = a * (Math.Cos(E) - e), py = a * b * Math.Sin(E);
            double vx = -Math.Sqrt(Mu * a) / r * Math.Sin(E), vy = Math.Sqrt(Mu * a) / r * b * Math.Cos(E);

            // the plane's axes P and Q in inertial coordinates
            double cO = Math.Cos(m_ascendingNode), sO = Math.Sin(m_ascendingNode);
            double ci = Math.Cos(m_inclination), si = Math.Sin(m_inclination);
            double cw = Math.Cos(m_argumentOfPerigee), sw = Math.Sin(m_argumentOfPerigee);
            double[] P = { cO * cw - sO * sw * ci, sO * cw + cO * sw * ci, sw * si };
            double[] Q = { -cO * sw - sO * cw * ci, -sO * sw + cO * cw * ci, cw * si };

            // inertial to Earth-fixed: turn by the Greenwich mean sidereal time
            double days = utc.ToOADate() + 2415018.5 - 2451545.0;
            double theta = (280.46061837 + 360.98564736629 * days) * Math.PI / 180;
            double ct = Math.Cos(theta), st = Math.Sin(theta);
            double[] pos = new double[3], vel = new double[3];
            for (int k = 0; k < 3; k++)
            {
                pos[k] = px * P[k] + py * Q[k];
                vel[k] = vx * P[k] + vy * Q[k];
            }
            double x = ct * pos[0] + st * pos[1], y = -st * pos[0] + ct * pos[1];
            double vxe = ct * vel[0] + st * vel[1] + EarthRotation * y;
            double vye = -st * vel[0] + ct * vel[1] - EarthRotation * x;

            // range vector from the station, turned to east, north and up
            double[] s = station.Position();
            double rx = x - s[0], ry = y - s[1], rz = pos[2] - s[2];
            double lat = station.Latitude * Math.PI / 180, lon = station.Longitude * Math.PI / 180;
            double east = -Math.Sin(lon) * rx + Math.Cos(lon) * ry;
            double north = -Math.Sin(lat) * Math.Cos(lon) * rx - Math.Sin(lat) * Math.Sin(lon) * ry + Math.Cos(lat) * rz;
            double up = Math.Cos(lat) * Math.Cos(lon) * rx + Math.Cos(lat) * Math.Sin(lon) * ry + Math.Sin(lat) * rz;

            Observation observation = new Observation();
            observation.Range = Math.Sqrt(rx * rx + ry * ry + rz * rz);
            observation.RangeRate = (rx * vxe + ry * vye + rz * vel[2]) / observation.Range;
            observation.Azimuth = (Math.Atan2(east, north) * 180 / Math.PI + 360) % 360;
            observation.Elevation = Math.Asin(up / observation.Range) * 180 / Math.PI;
            return observation;
        }

        private static double Number(string line, int start, int length)
        {
            return Double.Parse(line.Substring(start, length), CultureInfo.InvariantCulture);
        }
    }

    // a place on the ground: one line "name, latitude, longitude, altitude" (degrees north and
    // east, metres); '#' starts a comment line
    public class GroundStation
    {
        public double Latitude;
        public double Longitude;
        public double Altitude;

        public static SortedDictionary<string, GroundStation> Load(string filename)
        {
            SortedDictionary<string, GroundStation> stations = new SortedDictionary<string, GroundStation>();
            foreach (string line in File.ReadAllLines(filename))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#"))
                    continue;
                string[] fields = line.Split(',');
                GroundStation station = new GroundStation();
                station.Latitude = Double.Parse(fields[1], CultureInfo.InvariantCulture);
                station.Longitude = Double.Parse(fields[2], CultureInfo.InvariantCulture);
                station.Altitude = Double.Parse(fields[3], CultureInfo.InvariantCulture);
                stations[fields[0].Trim()] = station;
            }
            return stations;
        }

        // Earth-fixed position on the WGS84 ellipsoid, km
        public double[] Position()
        {
            const double a = 6378.137, f = 1 / 298.257223563;
            double e2 = f * (2 - f);
            double lat = Latitude * Math.PI / 180, lon = Longitude * Math.PI / 180, h = Altitude / 1000;
            double N = a / Math.Sqrt(1 - e2 * Math.Sin(lat) * Math.Sin(lat));
            return new double[] { (N + h) * Math.Cos(lat) * Math.Cos(lon), (N + h) * Math.Cos(lat) * Math.Sin(lon), (N * (1 - e2) + h) * Math.Sin(lat) };
        }
    }

    // a satellite seen from a ground station
    public class Observation
    {
        public double Azimuth;      // degrees from north, towards east
        public double Elevation;    // degrees
        public double Range;        // km
        public double RangeRate;    // km/s, positive when receding

        // the shift of a signal sent at the given frequency as it is received, Hz
        public double DopplerShift(double frequency)
        {
            return -RangeRate / 299792.458 * frequency;
        }
    }
}
