// Stands in for the SMC100 motion controllers at the far end of each serial link, since no
// controller is attached to this machine. Each instrument key has its own controllers by address,
// kept for the whole process, so their state survives closing and reopening a link.
//
// Settings (environment variables, read once per process):
//   SMC100_INSTRUMENTS  the instruments, as KEY=TYPE[:ADDRESS,ADDRESS...] separated by ';', where
//                       TYPE is CC or PP and the addresses default to 1,2.
//                       Default: "STANDIN_CC=CC:1,2;STANDIN_PP=PP:1,2".
//   SMC100_INPUTS       input values, as KEY:ADDRESS:RA=volts,RB=bits separated by ';'.
//                       Example: "STANDIN_CC:1:RA=2.5,RB=5".
// StandInController.Find(key, address) gives the same controller to code, whose AnalogInput and
// TTLInputs can be set at any time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Pelrevan.Communication.VCP
{
    /// <summary>
    /// One controller at one address. It keeps its position and motion, state, parameters, last
    /// command error, inputs and outputs, and computes every reply from them.
    /// </summary>
    public class StandInController
    {
        #region Attributes
        private const string DEFAULT_INSTRUMENTS = "STANDIN_CC=CC:1,2;STANDIN_PP=PP:1,2";
        /// <summary>
        /// TS error bit 6 (C3): the home search took longer than the OT time-out.
        /// </summary>
        private const int ERROR_HOME_TIME_OUT = 0x0040;
        private const string CC_ONLY = " DV FD FE FF KD KI KP KV QIR QIT SC ";
        private const string PP_ONLY = " FRM FRS VB ";
        private const string INTEGERS = " FRM HT SC ZX ";
        private static readonly CultureInfo IC = CultureInfo.InvariantCulture;
        /// <summary>
        /// "&lt;address&gt;&lt;mnemonic&gt;&lt;argument&gt;", for example "1PA10", "1VA?" or "12TS".
        /// </summary>
        private static readonly Regex s_command = new Regex(@"^(\d+)(FRM|FRS|QIL|QIR|QIT|[A-Z]{2})(.*)$", RegexOptions.IgnoreCase);
        /// <summary>
        /// The settable parameters, as minimum, maximum and power-up value. ZT lists them in this
        /// order.
        /// </summary>
        private static readonly Dictionary<string, double[]> s_ranges = new Dictionary<string, double[]>
        {
            { "AC", new double[] { 1e-6, 1e12, 80 } }, { "BA", new double[] { 0, 1e12, 0 } },
            { "BH", new double[] { 0, 1e12, 0 } }, { "DV", new double[] { 12, 48, 48 } },
            { "FD", new double[] { 1e-6, 2000, 1000 } }, { "FE", new double[] { 1e-6, 1e12, 0.05 } },
            { "FF", new double[] { 0, 48, 0 } }, { "FRM", new double[] { 1, 2000, 100 } },
            { "FRS", new double[] { 1e-6, 1e12, 0.0005 } }, { "HT", new double[] { 0, 4, 0 } },
            { "JR", new double[] { 0.001, 1e12, 0.04 } }, { "KD", new double[] { 0, 1e12, 0.1 } },
            { "KI", new double[] { 0, 1e12, 1 } }, { "KP", new double[] { 0, 1e12, 3 } },
            { "KV", new double[] { 0, 1e12, 0 } }, { "OH", new double[] { 1e-6, 1e12, 2.5 } },
            { "OT", new double[] { 0.1, 1000, 10 } }, { "QIL", new double[] { 0.05, 3, 1 } },
            { "QIR", new double[] { 0.05, 3, 0.5 } }, { "QIT", new double[] { 0.01, 100, 1 } },
            { "SC", new double[] { 0, 1, 1 } }, { "SL", new double[] { -1e12, 0, -12.5 } },
            { "SR", new double[] { 0, 1e12, 12.5 } }, { "SU", new double[] { 1e-6, 1e12, 0.0001 } },
            { "VA", new double[] { 1e-6, 1e12, 5 } }, { "VB", new double[] { 0, 1e12, 0 } },
            { "ZX", new double[] { 1, 3, 3 } },
        };
        private static readonly Dictionary<char, string> s_errorTexts = new Dictionary<char, string>
        {
            { '@', "No error" }, { 'A', "Unknown message code" }, { 'C', "Parameter missing or out of range" },
            { 'G', "Displacement out of limits" }, { 'H', "Execution not allowed in NOT REFERENCED state" },
            { 'I', "Execution not allowed in CONFIGURATION state" }, { 'J', "Execution not allowed in DISABLE state" },
            { 'K', "Execution not allowed in READY state" }, { 'L', "Execution not allowed in HOMING state" },
            { 'M', "Execution not allowed in MOVING state" }, { 'W', "Command not allowed for PP version" },
            { 'X', "Command not allowed for CC version" },
        };
        private static readonly Lazy<Dictionary<string, Dictionary<int, StandInController>>> s_instruments =
            new Lazy<Dictionary<string, Dictionary<int, StandInController>>>(LoadInstruments);

        private Dictionary<int, StandInController> m_bus;
        private int m_address;
        private string m_type;
        private Dictionary<string, double> m_parameters;
        private string m_id;
        private int m_state = 0x0A;
        private int m_errorBits;
        private char m_lastError = '@';
        private int m_ttlOutputs;
        private double m_position;
        private double m_from;
        private double m_target;
        private double m_duration;
        private DateTime m_start;
        #endregion

        private StandInController(Dictionary<int, StandInController> bus, int address, string type)
        {
            m_bus = bus;
            m_address = address;
            m_type = type;
            m_id = "STAGE_" + type;
            m_parameters = s_ranges.Where(p => Refusal(p.Key) == '@').ToDictionary(p => p.Key, p => p.Value[2]);
            bus.Add(address, this);
        }

        /// <summary>
        /// Analog input value in volts, read by RA.
        /// </summary>
        public double AnalogInput { get; set; }

        /// <summary>
        /// TTL input bits, read by RB.
        /// </summary>
        public int TTLInputs { get; set; }

        #region Instruments
        /// <summary>
        /// The instrument keys, in the order of the setting.
        /// </summary>
        public static string[] InstrumentKeys()
        {
            return s_instruments.Value.Keys.ToArray();
        }

        /// <summary>
        /// Returns the controller at this address of this instrument, or null.
        /// </summary>
        public static StandInController Find(string key, int address)
        {
            Dictionary<int, StandInController> bus;
            StandInController controller = null;
            if (s_instruments.Value.TryGetValue(key, out bus))
            {
                lock (bus)
                {
                    bus.TryGetValue(address, out controller);
                }
            }
            return controller;
        }

        /// <summary>
        /// Hands one command to the controller of that address and returns its reply, or null when
        /// no controller replies.
        /// </summary>
        internal static string Send(string key, string command)
        {
            Dictionary<int, StandInController> bus = s_instruments.Value[key];
            Match match = s_command.Match(command.Trim());
            lock (bus)
            {
                StandInController controller;
                if (!match.Success || !bus.TryGetValue(int.Parse(match.Groups[1].Value), out controller))
                {
                    return null;
                }
                return controller.Execute(match.Groups[2].Value.ToUpperInvariant(), match.Groups[3].Value.Trim());
            }
        }

        private static Dictionary<string, Dictionary<int, StandInController>> LoadInstruments()
        {
            var instruments = new Dictionary<string, Dictionary<int, StandInController>>();
            string setting = Environment.GetEnvironmentVariable("SMC100_INSTRUMENTS") ?? DEFAULT_INSTRUMENTS;
            foreach (string entry in setting.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = entry.Split('=', ':');
                var bus = new Dictionary<int, StandInController>();
                foreach (string address in (parts.Length > 2 ? parts[2] : "1,2").Split(','))
                {
                    new StandInController(bus, int.Parse(address), parts[1].Trim().ToUpperInvariant());
                }
                instruments.Add(parts[0].Trim(), bus);
            }
            string inputs = Environment.GetEnvironmentVariable("SMC100_INPUTS") ?? string.Empty;
            foreach (string entry in inputs.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = entry.Split(':');
                StandInController controller = instruments[parts[0].Trim()][int.Parse(parts[1])];
                foreach (string[] input in parts[2].Split(',').Select(i => i.Split('=')))
                {
                    if (input[0].Trim().ToUpperInvariant() == "RA")
                    {
                        controller.AnalogInput = double.Parse(input[1], IC);
                    }
                    else
                    {
                        controller.TTLInputs = int.Parse(input[1], IC);
                    }
                }
            }
            return instruments;
        }
        #endregion

        #region Commands
        /// <summary>
        /// Carries out one command. Reads return "&lt;address&gt;&lt;mnemonic&gt;&lt;value&gt;";
        /// sets and actions return null, and a refused command leaves its letter code for TE.
        /// </summary>
        private string Execute(string mnemonic, string argument)
        {
            Update();
            string echo = m_address + mnemonic;
            bool query = argument == "?";
            double value;
            bool number = double.TryParse(argument, NumberStyles.Float, IC, out value);
            char error = '@';
            switch (mnemonic)
            {
                case "TS":
                    return echo + m_errorBits.ToString("X4") + m_state.ToString("X2");
                case "TP":
                    return echo + Format(m_position);
                case "TH":
                    return echo + Format(IsMoving ? m_target : m_position);
                case "RA":
                    return echo + Format(AnalogInput);
                case "RB":
                    return echo + TTLInputs;
                case "VE":
                    return echo + " SMC100" + m_type + " 1.0";
                case "ZT":
                    return string.Join(" ", m_parameters.Select(p => m_address + p.Key + Format(p.Value)));
                case "TE":
                    echo += m_lastError;
                    m_lastError = '@';
                    return echo;
                case "TB":
                    char code = argument.Length > 0 ? argument[0] : m_lastError;
                    string text;
                    return echo + code + " " + (s_errorTexts.TryGetValue(code, out text) ? text : "Unknown error code");
                case "ID":
                    if (query)
                    {
                        return echo + m_id;
                    }
                    m_id = argument;
                    break;
                case "OR":
                    error = IsNotReferenced ? Start(0, m_parameters["OH"], 0x1E) : StateRefusal();
                    break;
                case "ST":
                    if (IsMoving)
                    {
                        m_state = m_state == 0x1E ? 0x0B : 0x33;
                    }
                    break;
                case "RS":
                    m_state = 0x0A;
                    m_errorBits = 0;
                    m_lastError = '@';
                    break;
                case "PA":
                case "PR":
                    double target = mnemonic == "PA" ? value : (IsMoving ? m_target : m_position) + value;
                    if (!number)
                    {
                        error = 'C';
                    }
                    else if (!IsReady && m_state != 0x28)
                    {
                        error = StateRefusal();
                    }
                    else
                    {
                        error = target < m_parameters["SL"] || target > m_parameters["SR"] ? 'G' : Start(target, m_parameters["VA"], 0x28);
                    }
                    break;
                case "MM":
                    if (query)
                    {
                        return echo + (m_state == 0x3C || m_state == 0x3D ? 0 : 1);
                    }
                    if (argument == "0" && (IsReady || m_state == 0x28))
                    {
                        m_state = m_state == 0x28 ? 0x3D : 0x3C;
                    }
                    else if (argument == "1" && (m_state == 0x3C || m_state == 0x3D))
                    {
                        m_state = 0x34;
                    }
                    else
                    {
                        error = argument == "0" || argument == "1" ? StateRefusal() : 'C';
                    }
                    break;
                case "PW":
                    if (query)
                    {
                        return echo + (m_state == 0x14 ? 1 : 0);
                    }
                    if (argument == "1" && IsNotReferenced)
                    {
                        m_state = 0x14;
                    }
                    else if (argument == "0" && m_state == 0x14)
                    {
                        m_state = 0x0C;
                    }
                    else
                    {
                        error = argument == "0" || argument == "1" ? StateRefusal() : 'C';
                    }
                    break;
                case "SA":
                    if (query)
                    {
                        return echo + m_address;
                    }
                    if (!number || value != Math.Floor(value) || value < 1 || value > 31 || m_bus.ContainsKey((int)value))
                    {
                        error = 'C';
                    }
                    else
                    {
                        m_bus.Remove(m_address);
                        m_address = (int)value;
                        m_bus.Add(m_address, this);
                    }
                    break;
                case "SB":
                    if (query)
                    {
                        return echo + m_ttlOutputs;
                    }
                    if (!number || value != Math.Floor(value) || value < 0 || value > 15)
                    {
                        error = 'C';
                    }
                    else
                    {
                        m_ttlOutputs = (int)value;
                    }
                    break;
                default:
                    double[] range;
                    if (!s_ranges.TryGetValue(mnemonic, out range))
                    {
                        error = 'A';
                    }
                    else if (Refusal(mnemonic) != '@')
                    {
                        error = Refusal(mnemonic);
                    }
                    else if (query)
                    {
                        return echo + Format(m_parameters[mnemonic]);
                    }
                    else if (!number || value < range[0] || value > range[1] || (INTEGERS.Contains(" " + mnemonic + " ") && value != Math.Floor(value)))
                    {
                        error = 'C';
                    }
                    else
                    {
                        m_parameters[mnemonic] = value;
                    }
                    break;
            }
            if (error != '@')
            {
                m_lastError = error;
            }
            return null;
        }
        #endregion

        #region Motion and state
        private bool IsNotReferenced
        {
            get { return m_state >= 0x0A && m_state <= 0x11; }
        }

        private bool IsReady
        {
            get { return m_state >= 0x32 && m_state <= 0x34; }
        }

        private bool IsMoving
        {
            get { return m_state == 0x1E || m_state == 0x28; }
        }

        /// <summary>
        /// Starts a motion from the current position to target at velocity, in the given state.
        /// </summary>
        private char Start(double target, double velocity, int state)
        {
            m_from = m_position;
            m_target = target;
            m_duration = Math.Abs(target - m_position) / velocity;
            m_start = DateTime.UtcNow;
            m_state = state;
            return '@';
        }

        /// <summary>
        /// Brings the position of a running motion up to now. A finished motion ends in a ready
        /// state; a home search that outlasts the OT time-out stops there, not referenced.
        /// </summary>
        private void Update()
        {
            if (!IsMoving)
            {
                return;
            }
            double elapsed = (DateTime.UtcNow - m_start).TotalSeconds;
            bool timedOut = m_state == 0x1E && elapsed > m_parameters["OT"] && m_duration > m_parameters["OT"];
            if (timedOut)
            {
                elapsed = m_parameters["OT"];
                m_errorBits |= ERROR_HOME_TIME_OUT;
                m_state = 0x0B;
            }
            if (elapsed >= m_duration)
            {
                m_position = m_target;
                m_state = m_state == 0x1E ? 0x32 : 0x33;
            }
            else
            {
                m_position = m_from + (m_target - m_from) * elapsed / m_duration;
            }
        }

        /// <summary>
        /// The letter code for a command that the current state does not allow.
        /// </summary>
        private char StateRefusal()
        {
            if (IsNotReferenced) return 'H';
            if (m_state == 0x14) return 'I';
            if (m_state == 0x3C || m_state == 0x3D) return 'J';
            if (IsReady) return 'K';
            return m_state == 0x1E ? 'L' : 'M';
        }

        /// <summary>
        /// 'W' or 'X' for a parameter that this controller type does not have, else '@'.
        /// </summary>
        private char Refusal(string mnemonic)
        {
            if (m_type == "PP" && CC_ONLY.Contains(" " + mnemonic + " ")) return 'W';
            if (m_type == "CC" && PP_ONLY.Contains(" " + mnemonic + " ")) return 'X';
            return '@';
        }

        private static string Format(double value)
        {
            return Math.Round(value, 6).ToString(IC);
        }
        #endregion
    }
}
