/*
 * Produces the quality-of-service section as a constant. GetQos reads no project data and keeps no
 * state, and it builds a new object tree on each call. Both port priorities are 0. The section
 * carries two enabled flags, one on the section and one inside QOSSettings, and both are true,
 * with networkId 0. Section id 4 and the name ST_QOS differ from the ids and names of the other
 * sections built alongside it, such as 3 for SNMP and 7 for the access list.
 */
using MELSALIO.FXM.BinaryGenerator;

namespace MELSALIO.FXM.PrmFileGenerator.DataProviders
{
    /// <summary>
    /// Supplies a fixed QoS section that is enabled. Each traffic class receives a DSCP value, a
    /// queue and an 802.1Q priority, and none of them depend on the project.
    /// </summary>
    public class QosDataProvider
    {
        /// <summary>
        /// Queues and tags pair the same way in all eight classes: queue 0 goes with tag 0, queue 1
        /// with tag 3, queue 2 with tag 5 and queue 3 with tag 7. A maintainer changing one class's
        /// queue should check it against this pairing.
        /// </summary>
        public QOS GetQos()
        {
            // The DSCP values by class are explicit 27, low 31, high 43, scheduled 47, urgent 55,
            // PTP event 59, PTP general 47 and default outbound 0. CIPScheduled and PTPGeneral
            // carry identical settings: DSCP 47, queue 2 and tag 5. CIPExplicit is the only class
            // with a field marked not valid, its queue. Its queue value of 1 is still written.
            QOS qos = new QOS
            {
                id = 4,
                name = "ST_QOS",
                enabled = true,
                version = 1M,
                PortSettings = new PortSettings
                {
                    port1Priority=0,
                    port2Priority=0
                },
                QOSSettings = new QOSSettings
                {
                    networkId=0,
                    enabled=true,
                    CIPExplicit = new DSCPInfo
                    {
                        DSCPPriority = new DSCPPriority
                        {
                            valid = true,
                            value = 27
                        },
                        Queue = new Queue
                        {
                            valid = false,
                            value = 1
                        },
                        Tag8021Q = new Tag8021Q
                        {
                            valid = true,
                            value = 3
                        }
                    },
                    CIPHigh = new DSCPInfo
                    {
                        DSCPPriority = new DSCPPriority
                        {
                            valid = true,
                            value = 43
                        },
                        Queue = new Queue
                        {
                            valid = true,
                            value = 2
                        },
                        Tag8021Q = new Tag8021Q
                        {
                            valid = true,
                            value = 5
                        }
                    },
                    CIPLow = new DSCPInfo
                    {
                        DSCPPriority = new DSCPPriority
                        {
                            valid = true,
                            value = 31
                        },
                        Queue = new Queue
                        {
                            valid = true,
                            value = 1
                        },
                        Tag8021Q = new Tag8021Q
                        {
                            valid = true,
                            value = 3
                        }
                    },
                    CIPScheduled = new DSCPInfo
                    {
                        DSCPPriority = new DSCPPriority
                        {
                            valid = true,
                            value = 47
                        },
                        Queue = new Queue
                        {
                            valid = true,
                            value = 2
                        },
                        Tag8021Q = new Tag8021Q
                        {
                            valid = true,
                            value = 5
                        }
                    },
                    CIPUrgent = new DSCPInfo
                    {
                        DSCPPriority = new DSCPPriority
                        {
                            valid = true,
                            value = 55
                        },
                        Queue = new Queue
                        {
                            valid = true,
                            value = 2
                        },
                        Tag8021Q = new Tag8021Q
                        {
                            valid = true,
                            value = 5
                        }
                    },
                    DefaultOutbound = new DSCPInfo
                    {
                        DSCPPriority = new DSCPPriority
                        {
                            valid = true,
                            value = 0
                        },
                        Queue = new Queue
                        {
                            valid = true,
                            value = 0
                        },
                        Tag8021Q = new Tag8021Q
                        {
                            valid = true,
                            value = 0
                        }
                    },
                    PTPEvent = new DSCPInfo
                    {
                        DSCPPriority = new DSCPPriority
                        {
                            valid = true,
                            value = 59
                        },
                        Queue = new Queue
                        {
                            valid = true,
                            value = 3
                        },
                        Tag8021Q = new Tag8021Q
                        {
                            valid = true,
                            value = 7
                        }
                    },
                    PTPGeneral = new DSCPInfo
                    {
                        DSCPPriority = new DSCPPriority
                        {
                            valid = true,
                            value = 47
                        },
                        Queue = new Queue
                        {
                            valid = true,
                            value = 2
                        },
                        Tag8021Q = new Tag8021Q
                        {
                            valid = true,
                            value = 5
                        }
                    }
                }
            };

            // The caller holds the only reference to this freshly built tree, so changing it does
            // not affect later calls.
            return qos;
        }
    }
}
