/*
 * Drives an HDMI/HDBT switching device over a serial text protocol with eight ports per group.
 * Panel pushes and analog changes become command strings on DATA_TX, and reply lines arriving on
 * DATA_RX are parsed back into digital and analog feedback outputs. The push and change handlers
 * pass the 1-based index of the array element that fired, plus its value, to SEND_COMMAND or
 * VOLUME_CONTROL, which format the text. The reply parser also updates POWER_FLAG, BEEP_FLAG,
 * SAVE_VOLUME_VALUE and the feedback outputs, and the send side reads them. LogosSplusInitialize
 * must create the signals and bindings before FunctionMain clears feedback and queries the device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_HDMI_MATRIX_8X8_SWITCH_DORRAREL
{
    /// <summary>
    /// Holds every signal, field and handler for one module instance. Several handlers share
    /// fields: for example, the volume ramp loop reads VOLUME_KEY_STATE, and both the release
    /// handlers and VOLUME_CONTROL clear it.
    /// </summary>
    public class UserModuleClass_HDMI_MATRIX_8X8_SWITCH_DORRAREL : SplusObject
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance of this class rather than one per
        /// instance.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        
        /// <summary>
        /// Push-only triggers for the preset commands; each handler reads PRESET_SELECTED at the
        /// moment of the push to fill in the preset number.
        /// </summary>
        DigitalInput SAVE_PRESET;
        DigitalInput RECALL_PRESET;
        DigitalInput CLEAR_PRESET;
        
        /// <summary>
        /// Digital input indexes; together with the constants below they form one range from 0 to
        /// 30, which LogosSplusInitialize uses as keys when registering the inputs in
        /// m_DigitalInputList.
        /// </summary>
        const uint SAVE_PRESET__DigitalInput__ = 0;
        const uint RECALL_PRESET__DigitalInput__ = 1;
        const uint CLEAR_PRESET__DigitalInput__ = 2;
        
        /// <summary>
        /// Preset number used by the save, recall and clear handlers; it is formatted as a plain
        /// decimal, so 12 becomes the text 12 inside the command.
        /// </summary>
        AnalogInput PRESET_SELECTED;
        
        /// <summary>
        /// Index 0 among analog and serial inputs; DATA_RX takes index 1 and the eight-wide analog
        /// arrays start at 2.
        /// </summary>
        const uint PRESET_SELECTED__AnalogSerialInput__ = 0;
        
        /// <summary>
        /// System-wide pushes: power and beep toggle a local flag before sending, reboot is gated
        /// on POWER_FLAG, and status runs the full query sequence.
        /// </summary>
        DigitalInput SYSTEM_POWER;
        DigitalInput SYSTEM_BEEP;
        DigitalInput SYSTEM_REBOOT;
        DigitalInput SYSTEM_STATUS;
        /// <summary>
        /// Eight elements each, addressed 1 to 8 by output number; up and down also have release
        /// handlers that stop the repeat ramp, while mute has only a push handler that toggles.
        /// </summary>
        InOutArray<DigitalInput> COAXIAL_VOLUME_UP;
        InOutArray<DigitalInput> COAXIAL_VOLUME_MUTE;
        InOutArray<DigitalInput> COAXIAL_VOLUME_DOWN;
        
        /// <summary>
        /// Array bases: element n of an array uses base + n - 1, so COAXIAL_VOLUME_UP covers 7 to
        /// 14, COAXIAL_VOLUME_MUTE 15 to 22 and COAXIAL_VOLUME_DOWN 23 to 30, directly after the
        /// single inputs at 0 to 6 with no overlap.
        /// </summary>
        const uint SYSTEM_POWER__DigitalInput__ = 3;
        const uint SYSTEM_BEEP__DigitalInput__ = 4;
        const uint SYSTEM_REBOOT__DigitalInput__ = 5;
        const uint SYSTEM_STATUS__DigitalInput__ = 6;
        const uint COAXIAL_VOLUME_UP__DigitalInput__ = 7;
        const uint COAXIAL_VOLUME_MUTE__DigitalInput__ = 15;
        const uint COAXIAL_VOLUME_DOWN__DigitalInput__ = 23;
        
        /// <summary>
        /// Receive buffer for device replies; its change handler consumes only complete lines
        /// ending in a carriage return, so a partial line stays buffered until the rest arrives.
        /// </summary>
        BufferInput DATA_RX;
        
        /// <summary>
        /// Shares the analog/serial input numbering with PRESET_SELECTED at 0 and the analog arrays
        /// from 2 upward.
        /// </summary>
        const uint DATA_RX__AnalogSerialInput__ = 1;
        
        /// <summary>
        /// Local copy of the power state, 1 for on. The power push toggles it before sending, and a
        /// power on or power off reply overwrites it. The reboot command is sent only while it is
        /// 1.
        /// </summary>
        ushort POWER_FLAG = 0;
        /// <summary>
        /// Local beep state: the beep push toggles it, and a beep on or beep off reply overwrites
        /// it. SEND_COMMAND type 2 formats it straight into the command.
        /// </summary>
        ushort BEEP_FLAG = 0;
        /// <summary>
        /// Is 1 while a volume ramp is active. The wait callbacks keep looping until it is back to
        /// 0. That happens when an up or down key is released, or when VOLUME_CONTROL leaves a
        /// level at 0 or 30.
        /// </summary>
        ushort VOLUME_KEY_STATE = 0;
        /// <summary>
        /// Output number from the most recent volume-up push, read later by the ramp callback; an
        /// up push on another output before the wait fires changes which output ramps.
        /// </summary>
        ushort M_VOLUME_UP_NUMBER = 0;
        /// <summary>
        /// Same role for volume down; the down ramp callback reads it.
        /// </summary>
        ushort M_VOLUME_DOWN_NUMBER = 0;
        /// <summary>
        /// Per-output mute state set by VOLUME_CONTROL, indexed 1 to 8. The reply parser consults
        /// it so that a plain volume reply does not clear the mute feedback of an output this
        /// module muted.
        /// </summary>
        ushort [] MUTE_FLAG;
        /// <summary>
        /// Input number parsed from a routing reply, held until IN_SELECT_OUT_FEEDBACK copies it
        /// into the routing feedback of OUTPUTPORT_FB.
        /// </summary>
        ushort INPUTPORT_FB = 0;
        /// <summary>
        /// Output number parsed from the same routing reply; IN_SELECT_OUT_FEEDBACK acts only on
        /// values 1 to 8.
        /// </summary>
        ushort OUTPUTPORT_FB = 0;
        /// <summary>
        /// Connection state per HDMI input from connect/disconnect replies, 1 for connected and 0
        /// for disconnected, written alongside FB_HDMI_INPUT_STATE; OUTPUTCONNECT does the same for
        /// HDMI outputs.
        /// </summary>
        ushort [] INPUTCONNECT;
        ushort [] OUTPUTCONNECT;
        /// <summary>
        /// Connection state per HDBT output, written alongside FB_HDBT_OUTPUT_STATE.
        /// </summary>
        ushort [] HDBT_OUTPUTCONNECT;
        /// <summary>
        /// Last volume the device reported for each output. Only the reply parser writes it; when
        /// VOLUME_CONTROL unmutes an output, this value is copied back into the slider feedback.
        /// </summary>
        ushort [] SAVE_VOLUME_VALUE;
        /// <summary>
        /// Eight-wide analog inputs with one element per port. Each change handler passes the
        /// element index and its value to SEND_COMMAND. The slider handler instead formats a volume
        /// command itself.
        /// </summary>
        InOutArray<AnalogInput> HDMI_HDBT_AUDIO_SWITCH;
        InOutArray<AnalogInput> COAXIAL_AUDIO_SWITCH;
        InOutArray<AnalogInput> SLIDER_VOLUME_SET;
        InOutArray<AnalogInput> HDMI_SIGNALSOURCE_SWITCH;
        InOutArray<AnalogInput> HDMI_OUTPUT_ARC;
        InOutArray<AnalogInput> HDMI_OUTPUT_STREAM;
        InOutArray<AnalogInput> HDMI_OUTPUT_SCALER;
        InOutArray<AnalogInput> HDBT_OUTPUT_ARC;
        InOutArray<AnalogInput> HDBT_OUTPUT_STREAM;
        InOutArray<AnalogInput> HDBT_OUTPUT_SCALER;
        
        /// <summary>
        /// Analog/serial input bases eight apart: for example HDMI_OUTPUT_ARC element 3 has index
        /// 34 + 2 = 36, and the last array, HDBT_OUTPUT_SCALER, ends at 81.
        /// </summary>
        const uint HDMI_HDBT_AUDIO_SWITCH__AnalogSerialInput__ = 2;
        const uint COAXIAL_AUDIO_SWITCH__AnalogSerialInput__ = 10;
        const uint SLIDER_VOLUME_SET__AnalogSerialInput__ = 18;
        const uint HDMI_SIGNALSOURCE_SWITCH__AnalogSerialInput__ = 26;
        const uint HDMI_OUTPUT_ARC__AnalogSerialInput__ = 34;
        const uint HDMI_OUTPUT_STREAM__AnalogSerialInput__ = 42;
        const uint HDMI_OUTPUT_SCALER__AnalogSerialInput__ = 50;
        const uint HDBT_OUTPUT_ARC__AnalogSerialInput__ = 58;
        const uint HDBT_OUTPUT_STREAM__AnalogSerialInput__ = 66;
        const uint HDBT_OUTPUT_SCALER__AnalogSerialInput__ = 74;
        
        /// <summary>
        /// The single serial output carrying every command string; each UpdateValue call emits one
        /// complete command.
        /// </summary>
        StringOutput DATA_TX;
        
        const uint DATA_TX__AnalogSerialOutput__ = 0;
        
        /// <summary>
        /// Digital feedback. FB_SYSTEM_POWER and FB_SYSTEM_BEEP follow device replies. The per-port
        /// arrays hold mute and connect states as 1 or 0.
        /// </summary>
        DigitalOutput FB_SYSTEM_POWER;
        DigitalOutput FB_SYSTEM_BEEP;
        InOutArray<DigitalOutput> FB_COAXIAL_VOLUME_MUTE;
        InOutArray<DigitalOutput> FB_HDMI_INPUT_STATE;
        InOutArray<DigitalOutput> FB_HDMI_OUTPUT_STATE;
        InOutArray<DigitalOutput> FB_HDBT_OUTPUT_STATE;
        
        /// <summary>
        /// Digital output indexes: after the two single outputs, the four arrays occupy 2 to 9, 10
        /// to 17, 18 to 25 and 26 to 33.
        /// </summary>
        const uint FB_SYSTEM_POWER__DigitalOutput__ = 0;
        const uint FB_SYSTEM_BEEP__DigitalOutput__ = 1;
        const uint FB_COAXIAL_VOLUME_MUTE__DigitalOutput__ = 2;
        const uint FB_HDMI_INPUT_STATE__DigitalOutput__ = 10;
        const uint FB_HDMI_OUTPUT_STATE__DigitalOutput__ = 18;
        const uint FB_HDBT_OUTPUT_STATE__DigitalOutput__ = 26;
        /// <summary>
        /// Analog feedback per port, with encodings set by the reply parser. ARC and stream use 1
        /// for on and 2 for off; scaler uses 1, 2 and 3 for bypass, 4k-&gt;1080p and auto. The
        /// audio switch uses 0 for default and offset source numbers; VOLUME_CONTROL keeps the
        /// slider between 0 and 30 when it steps it.
        /// </summary>
        InOutArray<AnalogOutput> FB_HDMI_HDBT_AUDIO_SWITCH;
        InOutArray<AnalogOutput> FB_COAXIAL_AUDIO_SWITCH;
        InOutArray<AnalogOutput> FB_SLIDER_VOLUME_SET;
        InOutArray<AnalogOutput> FB_HDMI_SIGNALSOURCE_SWITCH;
        InOutArray<AnalogOutput> FB_HDMI_OUTPUT_ARC;
        InOutArray<AnalogOutput> FB_HDMI_OUTPUT_STREAM;
        InOutArray<AnalogOutput> FB_HDMI_OUTPUT_SCALER;
        InOutArray<AnalogOutput> FB_HDBT_OUTPUT_ARC;
        InOutArray<AnalogOutput> FB_HDBT_OUTPUT_STREAM;
        InOutArray<AnalogOutput> FB_HDBT_OUTPUT_SCALER;
        
        /// <summary>
        /// Analog output indexes start at 1 because DATA_TX holds index 0; the last array spans 73
        /// to 80.
        /// </summary>
        const uint FB_HDMI_HDBT_AUDIO_SWITCH__AnalogSerialOutput__ = 1;
        const uint FB_COAXIAL_AUDIO_SWITCH__AnalogSerialOutput__ = 9;
        const uint FB_SLIDER_VOLUME_SET__AnalogSerialOutput__ = 17;
        const uint FB_HDMI_SIGNALSOURCE_SWITCH__AnalogSerialOutput__ = 25;
        const uint FB_HDMI_OUTPUT_ARC__AnalogSerialOutput__ = 33;
        const uint FB_HDMI_OUTPUT_STREAM__AnalogSerialOutput__ = 41;
        const uint FB_HDMI_OUTPUT_SCALER__AnalogSerialOutput__ = 49;
        const uint FB_HDBT_OUTPUT_ARC__AnalogSerialOutput__ = 57;
        const uint FB_HDBT_OUTPUT_STREAM__AnalogSerialOutput__ = 65;
        const uint FB_HDBT_OUTPUT_SCALER__AnalogSerialOutput__ = 73;
        
        /// <summary>
        /// Delegates for the two delayed volume ramps; LogosSplusInitialize binds them to their
        /// callback methods, and each up or down push hands one to CreateWait.
        /// </summary>
        WaitFunction __SPLS_TMPVAR__WAITLABEL_2___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_3___Callback;
        
        
        /// <summary>
        /// Wraps the platform event so callers get int results instead of bool, 1 for true and 0
        /// for false.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() : base() {}
            public new void Close() { base.Close(); }
            public new int Reset() { return base.Reset() ? 1 : 0; }
            public new int Set() { return base.Set() ? 1 : 0; }
            /// <summary>
            /// Converts the base Wait result the same way: true becomes 1, false becomes 0.
            /// </summary>
            public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        
        /// <summary>
        /// Same bool-to-int wrapping for the platform mutex; WaitForMutex returns 1 when the base
        /// call returns true.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() : base() {}
            public new void Close() { base.Close(); }
            public new void ReleaseMutex() { base.ReleaseMutex(); }
            public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
        
        /// <summary>
        /// Non-volatile storage structure with no members; LogosSplusInitialize registers an
        /// instance as NVRAM, so no module data is stored in it.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        /// <summary>
        /// Created in LogosSplusInitialize and null before that runs.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Sends six state queries in a fixed order: general status, HDMI ARC, HDMI stream, HDBT
        /// ARC, HDBT stream and coaxial/analog audio. The queries are spaced by 60 hundredths of a
        /// second, so the five delays block the calling handler for about 3 seconds. No reply is
        /// read here; DATA_RX_OnChange_22 updates the feedback when the answers arrive.
        /// </summary>
        private void GETMYSYSTEMSTATE (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 360;
            // Each query ends with a carriage return only, unlike the power and beep commands,
            // which add a line feed.
            DATA_TX  .UpdateValue ( "r status!\x0D"  ) ; 
            __context__.SourceCodeLine = 361;
            // Delay counts in this module are hundredths of a second, so 60 is 0.6 seconds.
            Functions.Delay (  (int) ( 60 ) ) ; 
            __context__.SourceCodeLine = 362;
            // The per-port queries name port 0 instead of a single port number; the parser reads
            // the port of each answer from the reply text itself.
            DATA_TX  .UpdateValue ( "r hdmi 0 arc!\x0D"  ) ; 
            __context__.SourceCodeLine = 363;
            Functions.Delay (  (int) ( 60 ) ) ; 
            __context__.SourceCodeLine = 364;
            DATA_TX  .UpdateValue ( "r hdmi 0 stream!\x0D"  ) ; 
            __context__.SourceCodeLine = 365;
            Functions.Delay (  (int) ( 60 ) ) ; 
            __context__.SourceCodeLine = 366;
            DATA_TX  .UpdateValue ( "r hdbt 0 arc!\x0D"  ) ; 
            __context__.SourceCodeLine = 367;
            Functions.Delay (  (int) ( 60 ) ) ; 
            __context__.SourceCodeLine = 368;
            DATA_TX  .UpdateValue ( "r hdbt 0 stream!\x0D"  ) ; 
            __context__.SourceCodeLine = 369;
            Functions.Delay (  (int) ( 60 ) ) ; 
            __context__.SourceCodeLine = 370;
            // The coaxial/analog audio query comes last; its replies feed the volume and mute
            // branch at the end of the reply parser.
            DATA_TX  .UpdateValue ( "r coax_analog out 0 audio!\x0D"  ) ; 
            
            }
            
        /// <summary>
        /// Returns the module's feedback to a blank state. Both system feedbacks and both flags go
        /// to 0. For ports 1 to 8, every per-port digital and analog feedback goes to 0. MUTE_FLAG,
        /// SAVE_VOLUME_VALUE, the connect arrays and INPUTPORT_FB/OUTPUTPORT_FB keep their values.
        /// It is called at startup, on a Reboot... reply and on a power off reply.
        /// </summary>
        private void RESTORE_SETTING (  SplusExecutionContext __context__ ) 
            { 
            ushort PORT = 0;
            
            
            __context__.SourceCodeLine = 380;
            // Feedback outputs go to 0 here, and the matching flags are cleared just below.
            FB_SYSTEM_POWER  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 381;
            FB_SYSTEM_BEEP  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 382;
            // Because the toggle then starts from 0, the first power push after a reset sends
            // power 1, and the first beep push sends beep 1.
            POWER_FLAG = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 383;
            BEEP_FLAG = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 385;
            // PORT runs from 1 to 8; the extra PORT >= start test ends the loop if the ushort
            // counter ever wrapped past 65535, which an end value of 8 does not reach.
            ushort __FN_FOREND_VAL__1 = (ushort)8;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            for ( PORT  = __FN_FORSTART_VAL__1; (PORT  >= __FN_FORSTART_VAL__1) && (PORT  <= __FN_FOREND_VAL__1) ; PORT  += (ushort)(1) ) 
                { 
                __context__.SourceCodeLine = 387;
                // Routing feedback reads 0 until a routing reply sets it again through
                // IN_SELECT_OUT_FEEDBACK.
                FB_HDMI_SIGNALSOURCE_SWITCH [ PORT] .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 389;
                FB_HDMI_INPUT_STATE [ PORT]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 390;
                FB_HDMI_OUTPUT_STATE [ PORT]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 391;
                FB_HDBT_OUTPUT_STATE [ PORT]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 393;
                // Mute feedback goes to 0 while MUTE_FLAG keeps its value; VOLUME_CONTROL reads
                // this feedback, not the flag, to decide whether an up or mute push unmutes.
                FB_COAXIAL_VOLUME_MUTE [ PORT]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 394;
                // A cleared slider feedback means the next volume-down push does nothing, because
                // the push requires a level above 0, while an up push steps from 0.
                FB_SLIDER_VOLUME_SET [ PORT] .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 396;
                FB_HDMI_OUTPUT_ARC [ PORT] .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 397;
                FB_HDMI_OUTPUT_STREAM [ PORT] .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 398;
                FB_HDMI_OUTPUT_SCALER [ PORT] .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 400;
                FB_HDBT_OUTPUT_ARC [ PORT] .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 401;
                FB_HDBT_OUTPUT_STREAM [ PORT] .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 402;
                FB_HDBT_OUTPUT_SCALER [ PORT] .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 404;
                FB_HDMI_HDBT_AUDIO_SWITCH [ PORT] .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 405;
                FB_COAXIAL_AUDIO_SWITCH [ PORT] .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 385;
                } 
            
            }
            
        /// <summary>
        /// Applies one volume step or a mute toggle to output OUTPUT_NUMBER (1 to 8) and sends the
        /// matching command. Action 1 raises the slider feedback by one, up to 30. Action 2 lowers
        /// it by one, down to 0. Action 3 toggles mute, and other actions change nothing. The
        /// slider feedback is the stored level, so the push handlers and ramp loops read it to
        /// decide whether to continue.
        /// </summary>
        private void VOLUME_CONTROL (  SplusExecutionContext __context__, ushort VOLUME_ACTION , ushort OUTPUT_NUMBER ) 
            { 
            CrestronString COMMAND;
            // Allocated per call, with room for 64 characters, more than the longest command
            // formatted here.
            COMMAND  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
            
            
            __context__.SourceCodeLine = 422;
            switch ( VOLUME_ACTION )
            
                { 
                // Volume up: a muted output is first unmuted, and its level then jumps back to
                // SAVE_VOLUME_VALUE instead of stepping; an unmuted output steps by one.
                case 1 : 
                    { 
                    __context__.SourceCodeLine = 426;
                    // Mute is judged from the mute feedback output, which mute replies and
                    // RESTORE_SETTING also change, not from MUTE_FLAG.
                    if ( Functions.TestForTrue ( Functions.BoolToInt (FB_COAXIAL_VOLUME_MUTE [ OUTPUT_NUMBER ] .Value == 1))) 
                        { 
                        __context__.SourceCodeLine = 428;
                        // Unmutes locally and on the device before the level is sent, so this
                        // branch emits two commands: mute 0, then vol.
                        MUTE_FLAG [ OUTPUT_NUMBER ]  = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 429;
                        FB_COAXIAL_VOLUME_MUTE [ OUTPUT_NUMBER ]  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 430;
                        MakeString ( COMMAND , "s coax_analog out {0:d} audio mute 0!\x0D", (short)OUTPUT_NUMBER) ; 
                        __context__.SourceCodeLine = 431;
                        DATA_TX  .UpdateValue ( COMMAND  ) ; 
                        __context__.SourceCodeLine = 433;
                        // Level 29 or below: restore the last device-reported volume. With
                        // SAVE_VOLUME_VALUE[2] = 18, the feedback becomes 18 and the command reads
                        // s coax_analog out 2 audio vol 18!
                        if ( Functions.TestForTrue ( Functions.BoolToInt( (FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER ].Value <= 29))))  
                            {
                            __context__.SourceCodeLine = 435;
                            FB_SLIDER_VOLUME_SET [ OUTPUT_NUMBER] .Value = (ushort) ( SAVE_VOLUME_VALUE [ OUTPUT_NUMBER ] ) ; 
                            __context__.SourceCodeLine = 436;
                            MakeString ( COMMAND , "s coax_analog out {0:d} audio vol {1:d}!\x0D", (short)OUTPUT_NUMBER, (short)FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER] .Value) ; 
                            }
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 440;
                            // Level 30 or above: clamp to 30 and send vol 30, so a slider value
                            // such as 45 is pulled back to 30.
                            FB_SLIDER_VOLUME_SET [ OUTPUT_NUMBER] .Value = (ushort) ( 30 ) ; 
                            __context__.SourceCodeLine = 441;
                            MakeString ( COMMAND , "s coax_analog out {0:d} audio vol 30!\x0D", (short)OUTPUT_NUMBER) ; 
                            } 
                        
                        __context__.SourceCodeLine = 443;
                        DATA_TX  .UpdateValue ( COMMAND  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 447;
                        // Unmuted path: a level of 29 or below steps up by one, so 12 becomes 13
                        // and the command carries 13, and 29 becomes 30.
                        if ( Functions.TestForTrue ( Functions.BoolToInt( (FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER ].Value <= 29))))  
                            {
                            __context__.SourceCodeLine = 449;
                            FB_SLIDER_VOLUME_SET [ OUTPUT_NUMBER] .Value = (ushort) ( (FB_SLIDER_VOLUME_SET [ OUTPUT_NUMBER ]  .Value + 1) ) ; 
                            __context__.SourceCodeLine = 450;
                            MakeString ( COMMAND , "s coax_analog out {0:d} audio vol {1:d}!\x0D", (short)OUTPUT_NUMBER, (short)FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER] .Value) ; 
                            }
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 454;
                            // Any higher level is set to 30.
                            FB_SLIDER_VOLUME_SET [ OUTPUT_NUMBER] .Value = (ushort) ( 30 ) ; 
                            __context__.SourceCodeLine = 455;
                            MakeString ( COMMAND , "s coax_analog out {0:d} audio vol 30!\x0D", (short)OUTPUT_NUMBER) ; 
                            } 
                        
                        __context__.SourceCodeLine = 457;
                        // One vol command is sent per call on this path; at the ceiling it sends
                        // vol 30 again.
                        DATA_TX  .UpdateValue ( COMMAND  ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 459;
                    break ;
                    } 
                
                // Volume down: steps by one while the level is at least 1, so 1 becomes 0. No
                // clamp applies above 30, so 45 steps to 44.
                case 2 : 
                    { 
                    __context__.SourceCodeLine = 464;
                    if ( Functions.TestForTrue ( Functions.BoolToInt( (FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER ].Value >= 1))))  
                        {
                        __context__.SourceCodeLine = 466;
                        FB_SLIDER_VOLUME_SET [ OUTPUT_NUMBER] .Value = (ushort) ( (FB_SLIDER_VOLUME_SET [ OUTPUT_NUMBER ]  .Value - 1) ) ; 
                        __context__.SourceCodeLine = 467;
                        MakeString ( COMMAND , "s coax_analog out {0:d} audio vol {1:d}!\x0D", (short)OUTPUT_NUMBER, (short)FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER] .Value) ; 
                        }
                    
                    __context__.SourceCodeLine = 469;
                    // The send runs whether or not the decrement happened; at level 0 the
                    // decrement branch is skipped and COMMAND is not formatted before this line.
                    DATA_TX  .UpdateValue ( COMMAND  ) ; 
                    __context__.SourceCodeLine = 470;
                    break ;
                    }
                
                // Mute toggle. Muting sets MUTE_FLAG and the feedback to 1 and sends mute 1.
                // Unmuting clears both and restores the slider feedback from SAVE_VOLUME_VALUE.
                case 3 : 
                    { 
                    __context__.SourceCodeLine = 475;
                    if ( Functions.TestForTrue ( Functions.BoolToInt (FB_COAXIAL_VOLUME_MUTE [ OUTPUT_NUMBER ] .Value == 0))) 
                        { 
                        __context__.SourceCodeLine = 477;
                        MUTE_FLAG [ OUTPUT_NUMBER ]  = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 478;
                        FB_COAXIAL_VOLUME_MUTE [ OUTPUT_NUMBER ]  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 479;
                        MakeString ( COMMAND , "s coax_analog out {0:d} audio mute 1!\x0D", (short)OUTPUT_NUMBER) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 483;
                        MUTE_FLAG [ OUTPUT_NUMBER ]  = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 484;
                        FB_COAXIAL_VOLUME_MUTE [ OUTPUT_NUMBER ]  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 485;
                        // Only the slider feedback is restored here; no vol command follows, so
                        // the device receives mute 0 alone.
                        FB_SLIDER_VOLUME_SET [ OUTPUT_NUMBER] .Value = (ushort) ( SAVE_VOLUME_VALUE [ OUTPUT_NUMBER ] ) ; 
                        __context__.SourceCodeLine = 486;
                        MakeString ( COMMAND , "s coax_analog out {0:d} audio mute 0!\x0D", (short)OUTPUT_NUMBER) ; 
                        } 
                    
                    __context__.SourceCodeLine = 488;
                    DATA_TX  .UpdateValue ( COMMAND  ) ; 
                    __context__.SourceCodeLine = 489;
                    break ;
                    } 
                
                // Unknown actions send nothing, but the 0/30 check below still runs.
                default : 
                    {
                    __context__.SourceCodeLine = 491;
                    break ;
                    }
                
                }
            
            __context__.SourceCodeLine = 493;
            // A level at either end, 0 or 30, clears VOLUME_KEY_STATE, which ends a ramp loop
            // after its current pass. A ramp up from 28 passes 29 and stops once the level reaches
            // 30.
            if ( Functions.TestForTrue ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( (FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER ].Value == 0))) || Functions.TestForTrue( Functions.BoolToInt( (FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER ].Value == 30))))))  
                { 
                __context__.SourceCodeLine = 495;
                VOLUME_KEY_STATE = (ushort) ( 0 ) ; 
                } 
            
            }
            
        /// <summary>
        /// Formats and sends one device command chosen by TYPE, using PORT and VALUE where the
        /// command needs them. Types 1 to 3 are system commands built from the flags, and type 5
        /// runs the state query sequence. Types 6 to 9 and 12 to 16 are per-port routing, scaler,
        /// ARC, stream and audio-source commands. Any other type sends nothing.
        /// </summary>
        private void SEND_COMMAND (  SplusExecutionContext __context__, ushort TYPE , ushort PORT , ushort VALUE ) 
            { 
            CrestronString COMMAND;
            // Allocated per call, with room for 255 characters.
            COMMAND  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            
            __context__.SourceCodeLine = 509;
            switch ( TYPE )
            
                { 
                // Power and beep commands send the flag value the push handler has just toggled.
                // They end with a carriage return plus line feed, while the per-port commands end
                // with a carriage return only.
                case 1 : 
                    { 
                    __context__.SourceCodeLine = 513;
                    MakeString ( COMMAND , "s power {0:d}!\x0D\x0A", (short)POWER_FLAG) ; 
                    __context__.SourceCodeLine = 514;
                    DATA_TX  .UpdateValue ( COMMAND  ) ; 
                    __context__.SourceCodeLine = 515;
                    break ;
                    }
                
                // Beep uses BEEP_FLAG the same way; PORT and VALUE are ignored for these system
                // types.
                case 2 : 
                    { 
                    __context__.SourceCodeLine = 519;
                    MakeString ( COMMAND , "s beep {0:d}!\x0D\x0A", (short)BEEP_FLAG) ; 
                    __context__.SourceCodeLine = 520;
                    DATA_TX  .UpdateValue ( COMMAND  ) ; 
                    __context__.SourceCodeLine = 521;
                    break ;
                    }
                
                // Reboot is sent only while POWER_FLAG is 1; with power off, the request is
                // dropped without any command.
                case 3 : 
                    { 
                    __context__.SourceCodeLine = 525;
                    if ( Functions.TestForTrue ( Functions.BoolToInt (POWER_FLAG == 1))) 
                        { 
                        __context__.SourceCodeLine = 527;
                        DATA_TX  .UpdateValue ( "s reboot!\x0D\x0A"  ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 529;
                    break ;
                    }
                
                // Runs the same six-query sequence used at startup, which blocks this call for
                // about 3 seconds.
                case 5 : 
                    { 
                    __context__.SourceCodeLine = 540;
                    GETMYSYSTEMSTATE (  __context__  ) ; 
                    __context__.SourceCodeLine = 541;
                    break ;
                    }
                
                // Routing: PORT is the index of the HDMI_SIGNALSOURCE_SWITCH element that changed
                // and fills the first number, and VALUE, its analog value, fills the second.
                // Element 3 set to 5 sends s in 3 av out 5!
                case 6 : 
                    { 
                    __context__.SourceCodeLine = 545;
                    MakeString ( COMMAND , "s in {0:d} av out {1:d}!\x0D", (short)PORT, (short)VALUE) ; 
                    __context__.SourceCodeLine = 546;
                    DATA_TX  .UpdateValue ( COMMAND  ) ; 
                    __context__.SourceCodeLine = 547;
                    break ;
                    }
                
                // Scaler value is passed through unchanged; no range check is made.
                case 7 : 
                    { 
                    __context__.SourceCodeLine = 551;
                    MakeString ( COMMAND , "s hdmi {0:d} scaler {1:d}!\x0D", (short)PORT, (short)VALUE) ; 
                    __context__.SourceCodeLine = 552;
                    DATA_TX  .UpdateValue ( COMMAND  ) ; 
                    __context__.SourceCodeLine = 553;
                    break ;
                    }
                
                // ARC: only a VALUE of exactly 1 sends 1, and every other value sends 0. A panel
                // value of 2, which the reply parser writes for arc off, therefore sends arc 0.
                case 8 : 
                    {
                    __context__.SourceCodeLine = 557;
                    if ( Functions.TestForTrue ( Functions.BoolToInt (VALUE == 1))) 
                        { 
                        __context__.SourceCodeLine = 558;
                        MakeString ( COMMAND , "s hdmi {0:d} arc {1:d}!\x0D", (short)PORT, (short)VALUE) ; 
                        }
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 560;
                        MakeString ( COMMAND , "s hdmi {0:d} arc {1:d}!\x0D", (short)PORT, (short)0) ; 
                        }
                    
                    __context__.SourceCodeLine = 561;
                    DATA_TX  .UpdateValue ( COMMAND  ) ; 
                    __context__.SourceCodeLine = 562;
                    break ;
                    }
                
                // Stream follows the same rule as ARC: 1 sends 1, anything else sends 0.
                case 9 : 
                    {
                    __context__.SourceCodeLine = 566;
                    if ( Functions.TestForTrue ( Functions.BoolToInt (VALUE == 1))) 
                        { 
                        __context__.SourceCodeLine = 567;
                        MakeString ( COMMAND , "s hdmi {0:d} stream {1:d}!\x0D", (short)PORT, (short)VALUE) ; 
                        }
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 569;
                        MakeString ( COMMAND , "s hdmi {0:d} stream {1:d}!\x0D", (short)PORT, (short)0) ; 
                        }
                    
                    __context__.SourceCodeLine = 570;
                    DATA_TX  .UpdateValue ( COMMAND  ) ; 
                    __context__.SourceCodeLine = 571;
                    break ;
                    }
                
                // HDMI/HDBT audio source: PORT is the output, and VALUE is sent unchanged as the
                // source number.
                case 12 : 
                    { 
                    __context__.SourceCodeLine = 590;
                    MakeString ( COMMAND , "s out {0:d} audio from {1:d}!\x0D", (short)PORT, (short)VALUE) ; 
                    __context__.SourceCodeLine = 591;
                    DATA_TX  .UpdateValue ( COMMAND  ) ; 
                    __context__.SourceCodeLine = 592;
                    break ;
                    }
                
                // Coaxial/analog audio source, formatted the same way with PORT as the output.
                case 13 : 
                    { 
                    __context__.SourceCodeLine = 596;
                    MakeString ( COMMAND , "s coax_analog out {0:d} audio from {1:d}!\x0D", (short)PORT, (short)VALUE) ; 
                    __context__.SourceCodeLine = 597;
                    DATA_TX  .UpdateValue ( COMMAND  ) ; 
                    __context__.SourceCodeLine = 598;
                    break ;
                    }
                
                // HDBT ARC, with the same 1-or-0 rule as HDMI ARC.
                case 14 : 
                    {
                    __context__.SourceCodeLine = 602;
                    if ( Functions.TestForTrue ( Functions.BoolToInt (VALUE == 1))) 
                        { 
                        __context__.SourceCodeLine = 603;
                        MakeString ( COMMAND , "s hdbt {0:d} arc {1:d}!\x0D", (short)PORT, (short)VALUE) ; 
                        }
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 605;
                        MakeString ( COMMAND , "s hdbt {0:d} arc {1:d}!\x0D", (short)PORT, (short)0) ; 
                        }
                    
                    __context__.SourceCodeLine = 606;
                    DATA_TX  .UpdateValue ( COMMAND  ) ; 
                    __context__.SourceCodeLine = 607;
                    break ;
                    }
                
                // HDBT stream, with the same 1-or-0 rule.
                case 15 : 
                    {
                    __context__.SourceCodeLine = 611;
                    if ( Functions.TestForTrue ( Functions.BoolToInt (VALUE == 1))) 
                        { 
                        __context__.SourceCodeLine = 612;
                        MakeString ( COMMAND , "s hdbt {0:d} stream {1:d}!\x0D", (short)PORT, (short)VALUE) ; 
                        }
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 614;
                        MakeString ( COMMAND , "s hdbt {0:d} stream {1:d}!\x0D", (short)PORT, (short)0) ; 
                        }
                    
                    __context__.SourceCodeLine = 615;
                    DATA_TX  .UpdateValue ( COMMAND  ) ; 
                    __context__.SourceCodeLine = 616;
                    break ;
                    }
                
                // HDBT scaler, value passed through unchanged.
                case 16 : 
                    { 
                    __context__.SourceCodeLine = 620;
                    MakeString ( COMMAND , "s hdbt {0:d} scaler {1:d}!\x0D", (short)PORT, (short)VALUE) ; 
                    __context__.SourceCodeLine = 621;
                    DATA_TX  .UpdateValue ( COMMAND  ) ; 
                    __context__.SourceCodeLine = 622;
                    break ;
                    }
                
                // Unhandled types, including 4, 10 and 11, end here without sending.
                default : 
                    {
                    __context__.SourceCodeLine = 624;
                    break ;
                    }
                
                } 
            
            }
            
        /// <summary>
        /// Copies INPUTPORT_FB into the routing feedback of output OUTPUTPORT_FB; the reply parser
        /// must set both first. An OUTPUTPORT_FB outside 1 to 8 matches no case, so no feedback
        /// changes and no out-of-range element is touched.
        /// </summary>
        private void IN_SELECT_OUT_FEEDBACK (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 633;
            switch ( OUTPUTPORT_FB )
            
                { 
                case 1 : 
                    __context__.SourceCodeLine = 635;
                    FB_HDMI_SIGNALSOURCE_SWITCH [ 1] .Value = (ushort) ( INPUTPORT_FB ) ; 
                    break ;
                case 2 : 
                    __context__.SourceCodeLine = 637;
                    FB_HDMI_SIGNALSOURCE_SWITCH [ 2] .Value = (ushort) ( INPUTPORT_FB ) ; 
                    break ;
                case 3 : 
                    __context__.SourceCodeLine = 639;
                    FB_HDMI_SIGNALSOURCE_SWITCH [ 3] .Value = (ushort) ( INPUTPORT_FB ) ; 
                    break ;
                case 4 : 
                    __context__.SourceCodeLine = 641;
                    FB_HDMI_SIGNALSOURCE_SWITCH [ 4] .Value = (ushort) ( INPUTPORT_FB ) ; 
                    break ;
                case 5 : 
                    __context__.SourceCodeLine = 643;
                    FB_HDMI_SIGNALSOURCE_SWITCH [ 5] .Value = (ushort) ( INPUTPORT_FB ) ; 
                    break ;
                case 6 : 
                    __context__.SourceCodeLine = 645;
                    FB_HDMI_SIGNALSOURCE_SWITCH [ 6] .Value = (ushort) ( INPUTPORT_FB ) ; 
                    break ;
                case 7 : 
                    __context__.SourceCodeLine = 647;
                    FB_HDMI_SIGNALSOURCE_SWITCH [ 7] .Value = (ushort) ( INPUTPORT_FB ) ; 
                    break ;
                case 8 : 
                    __context__.SourceCodeLine = 649;
                    FB_HDMI_SIGNALSOURCE_SWITCH [ 8] .Value = (ushort) ( INPUTPORT_FB ) ; 
                    break ;
                } 
            
            
            }
            
        /// <summary>
        /// Sends s save preset N!, with N taken from PRESET_SELECTED; the preset commands end at
        /// the exclamation mark without a carriage return.
        /// </summary>
        object SAVE_PRESET_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                // Every event handler here follows the same frame: cast the event argument, obtain
                // an execution context, run the body, pass any exception to ObjectCatchHandler,
                // and call ObjectFinallyHandler for the event on every exit.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString SAVE_PRESET_TEXT;
                // 25 characters easily hold the largest ushort, 65535, which is five digits.
                SAVE_PRESET_TEXT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 25, this );
                
                
                __context__.SourceCodeLine = 686;
                MakeString ( SAVE_PRESET_TEXT , "{0:d}", PRESET_SELECTED  .UshortValue) ; 
                __context__.SourceCodeLine = 687;
                // For PRESET_SELECTED = 7 the output is s save preset 7!
                DATA_TX  .UpdateValue ( "s save preset " + SAVE_PRESET_TEXT + "!" ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Recall counterpart of the save handler with the same formatting: preset 7 sends s recall
        /// preset 7!
        /// </summary>
        object RECALL_PRESET_OnPush_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString RECALL_PRESET_TEXT;
                RECALL_PRESET_TEXT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 25, this );
                
                
                __context__.SourceCodeLine = 697;
                MakeString ( RECALL_PRESET_TEXT , "{0:d}", PRESET_SELECTED  .UshortValue) ; 
                __context__.SourceCodeLine = 698;
                DATA_TX  .UpdateValue ( "s recall preset " + RECALL_PRESET_TEXT + "!" ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Clear counterpart, sending s clear preset N! for the selected preset.
        /// </summary>
        object CLEAR_PRESET_OnPush_2 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString CLEAR_PRESET_TEXT;
                CLEAR_PRESET_TEXT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 25, this );
                
                
                __context__.SourceCodeLine = 709;
                MakeString ( CLEAR_PRESET_TEXT , "{0:d}", PRESET_SELECTED  .UshortValue) ; 
                __context__.SourceCodeLine = 710;
                DATA_TX  .UpdateValue ( "s clear preset " + CLEAR_PRESET_TEXT + "!" ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Toggles POWER_FLAG and sends the new value as s power 0 or s power 1. FB_SYSTEM_POWER is
        /// not changed here; it follows the device's power on or power off reply, which also
        /// rewrites POWER_FLAG.
        /// </summary>
        object SYSTEM_POWER_OnPush_3 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 717;
                if ( Functions.TestForTrue ( Functions.BoolToInt (POWER_FLAG == 0))) 
                    { 
                    __context__.SourceCodeLine = 719;
                    POWER_FLAG = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 723;
                    POWER_FLAG = (ushort) ( 0 ) ; 
                    } 
                
                __context__.SourceCodeLine = 725;
                // A pause of 10 hundredths of a second between the toggle and the send.
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 726;
                SEND_COMMAND (  __context__ , (ushort)( 1 ), (ushort)( 0 ), (ushort)( 0 ) ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Beep counterpart of the power push: it toggles BEEP_FLAG, waits, sends s beep with the
        /// new value, and leaves FB_SYSTEM_BEEP to the reply parser.
        /// </summary>
        object SYSTEM_BEEP_OnPush_4 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 731;
                if ( Functions.TestForTrue ( Functions.BoolToInt (BEEP_FLAG == 0))) 
                    { 
                    __context__.SourceCodeLine = 733;
                    BEEP_FLAG = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 737;
                    BEEP_FLAG = (ushort) ( 0 ) ; 
                    } 
                
                __context__.SourceCodeLine = 739;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 740;
                SEND_COMMAND (  __context__ , (ushort)( 2 ), (ushort)( 0 ), (ushort)( 0 ) ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Requests a reboot; SEND_COMMAND drops the request unless POWER_FLAG is 1. A later
        /// Reboot... reply clears all feedback through RESTORE_SETTING.
        /// </summary>
        object SYSTEM_REBOOT_OnPush_5 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 743;
                SEND_COMMAND (  __context__ , (ushort)( 3 ), (ushort)( 0 ), (ushort)( 0 ) ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Runs the state query sequence on demand through SEND_COMMAND type 5.
        /// </summary>
        object SYSTEM_STATUS_OnPush_6 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 745;
                SEND_COMMAND (  __context__ , (ushort)( 5 ), (ushort)( 0 ), (ushort)( 0 ) ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Runs one second after a volume-up push if no release has cancelled the wait. It steps
        /// the output stored in M_VOLUME_UP_NUMBER every 20 hundredths of a second. It stops when
        /// VOLUME_KEY_STATE becomes 0, either from a release handler or from VOLUME_CONTROL
        /// reaching 30.
        /// </summary>
        public void __SPLS_TMPVAR__WAITLABEL_2___CallbackFn( object stateInfo )
        {
        
            try
            {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            
            // Once the wait is off the pending list, stopping the loop depends on
            // VOLUME_KEY_STATE, which the release handlers clear alongside CancelAllWait.
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 776;
        
            // A do-while, so at least one step is taken after the wait fires, even if the state
            // was cleared in the meantime.
            do 
                { 
                __context__.SourceCodeLine = 778;
                VOLUME_CONTROL (  __context__ , (ushort)( 1 ), (ushort)( M_VOLUME_UP_NUMBER ) ) ; 
                __context__.SourceCodeLine = 779;
                // 20 hundredths of a second between steps gives five steps per second: a ramp from
                // 1 to 30 after the first one-second hold takes about 5.8 seconds.
                Functions.Delay (  (int) ( 20 ) ) ; 
                } 
            while (false == ( VOLUME_KEY_STATE == 0 )); 
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
        
        }
            
        /// <summary>
        /// Volume-up push for the output whose array element fired. Below 30 it steps once at once,
        /// marks a ramp as active and schedules the repeat callback one second later. At 30 or
        /// above, the push records the output number and does nothing else.
        /// </summary>
        object COAXIAL_VOLUME_UP_OnPush_7 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_NUMBER = 0;
                
                
                __context__.SourceCodeLine = 768;
                // The 1-based element index, 1 to 8, which also serves as the output number in
                // commands and feedback.
                OUTPUT_NUMBER = (ushort) (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )) ; 
                __context__.SourceCodeLine = 769;
                // Stored before the level check, so the ramp callback targets the output that was
                // pushed last.
                M_VOLUME_UP_NUMBER = (ushort) ( OUTPUT_NUMBER ) ; 
                __context__.SourceCodeLine = 770;
                if ( Functions.TestForTrue ( Functions.BoolToInt( (FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER ].Value < 30))))  
                    { 
                    __context__.SourceCodeLine = 772;
                    VOLUME_CONTROL (  __context__ , (ushort)( 1 ), (ushort)( OUTPUT_NUMBER ) ) ; 
                    __context__.SourceCodeLine = 773;
                    // Set after the first step, which matters at the top end. From 29 the step
                    // reaches 30 and clears the state, then this line sets it to 1 again. The
                    // callback therefore still runs one pass, which sends vol 30 again and clears
                    // the state.
                    VOLUME_KEY_STATE = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 774;
                    // The named wait fires after 100 hundredths of a second unless a release
                    // handler calls CancelAllWait first, so a short tap gives exactly one step.
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_2__" , 100 , __SPLS_TMPVAR__WAITLABEL_2___Callback ) ;
                    }
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Volume-down ramp with the same timing and stop rule as the up ramp, stepping the output
        /// stored in M_VOLUME_DOWN_NUMBER until the level reaches 0 or the key is released.
        /// </summary>
        public void __SPLS_TMPVAR__WAITLABEL_3___CallbackFn( object stateInfo )
        {
        
            try
            {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 806;
        
            do 
                { 
                __context__.SourceCodeLine = 808;
                // Action 2 steps down by one; at 0 VOLUME_CONTROL clears VOLUME_KEY_STATE and the
                // loop ends after this pass.
                VOLUME_CONTROL (  __context__ , (ushort)( 2 ), (ushort)( M_VOLUME_DOWN_NUMBER ) ) ; 
                __context__.SourceCodeLine = 809;
                Functions.Delay (  (int) ( 20 ) ) ; 
                } 
            while (false == ( VOLUME_KEY_STATE == 0 )); 
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
        
        }
            
        /// <summary>
        /// Mute key for the output that fired; every push toggles through VOLUME_CONTROL action 3,
        /// with no release handling.
        /// </summary>
        object COAXIAL_VOLUME_MUTE_OnPush_8 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_NUMBER = 0;
                
                
                __context__.SourceCodeLine = 788;
                OUTPUT_NUMBER = (ushort) (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )) ; 
                __context__.SourceCodeLine = 789;
                VOLUME_CONTROL (  __context__ , (ushort)( 3 ), (ushort)( OUTPUT_NUMBER ) ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Volume-down push, mirroring the up push. Above 0 it steps once, marks the ramp active
        /// and schedules the repeat callback. At 0 the push only records the output number.
        /// </summary>
        object COAXIAL_VOLUME_DOWN_OnPush_9 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_NUMBER = 0;
                
                
                __context__.SourceCodeLine = 798;
                OUTPUT_NUMBER = (ushort) (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )) ; 
                __context__.SourceCodeLine = 799;
                M_VOLUME_DOWN_NUMBER = (ushort) ( OUTPUT_NUMBER ) ; 
                __context__.SourceCodeLine = 800;
                if ( Functions.TestForTrue ( Functions.BoolToInt( (FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER ].Value > 0))))  
                    { 
                    __context__.SourceCodeLine = 802;
                    VOLUME_CONTROL (  __context__ , (ushort)( 2 ), (ushort)( OUTPUT_NUMBER ) ) ; 
                    __context__.SourceCodeLine = 803;
                    // Set after the first step, so a push from 1 that reaches 0 still lets the
                    // callback run one pass before it stops.
                    VOLUME_KEY_STATE = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 804;
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_3__" , 100 , __SPLS_TMPVAR__WAITLABEL_3___Callback ) ;
                    }
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Releasing any volume-up element stops both ramps: it clears the shared VOLUME_KEY_STATE
        /// and cancels every pending wait, not only the one for this output.
        /// </summary>
        object COAXIAL_VOLUME_UP_OnRelease_10 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 818;
                VOLUME_KEY_STATE = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 819;
                CancelAllWait ( ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Down release does the same, so either release ends whichever ramp is running.
        /// </summary>
        object COAXIAL_VOLUME_DOWN_OnRelease_11 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 823;
                VOLUME_KEY_STATE = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 824;
                CancelAllWait ( ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Routes a source to an output: the changed element's index and value go to SEND_COMMAND
        /// type 6. Feedback is not set here; it comes from the device's routing reply.
        /// </summary>
        object HDMI_SIGNALSOURCE_SWITCH_OnChange_12 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_NUMBER = 0;
                
                
                __context__.SourceCodeLine = 832;
                OUTPUT_NUMBER = (ushort) (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )) ; 
                __context__.SourceCodeLine = 833;
                SEND_COMMAND (  __context__ , (ushort)( 6 ), (ushort)( OUTPUT_NUMBER ), (ushort)( HDMI_SIGNALSOURCE_SWITCH[ OUTPUT_NUMBER ] .UshortValue ) ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// ARC setting for HDMI output n; SEND_COMMAND turns 1 into arc 1 and any other value into
        /// arc 0.
        /// </summary>
        object HDMI_OUTPUT_ARC_OnChange_13 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_NUMBER = 0;
                
                
                __context__.SourceCodeLine = 840;
                OUTPUT_NUMBER = (ushort) (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )) ; 
                __context__.SourceCodeLine = 841;
                SEND_COMMAND (  __context__ , (ushort)( 8 ), (ushort)( OUTPUT_NUMBER ), (ushort)( HDMI_OUTPUT_ARC[ OUTPUT_NUMBER ] .UshortValue ) ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Stream setting for HDMI output n, under the same 1-or-0 rule.
        /// </summary>
        object HDMI_OUTPUT_STREAM_OnChange_14 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_NUMBER = 0;
                
                
                __context__.SourceCodeLine = 847;
                OUTPUT_NUMBER = (ushort) (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )) ; 
                __context__.SourceCodeLine = 848;
                SEND_COMMAND (  __context__ , (ushort)( 9 ), (ushort)( OUTPUT_NUMBER ), (ushort)( HDMI_OUTPUT_STREAM[ OUTPUT_NUMBER ] .UshortValue ) ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Scaler mode for HDMI output n, sent as given.
        /// </summary>
        object HDMI_OUTPUT_SCALER_OnChange_15 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_NUMBER = 0;
                
                
                __context__.SourceCodeLine = 854;
                OUTPUT_NUMBER = (ushort) (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )) ; 
                __context__.SourceCodeLine = 855;
                SEND_COMMAND (  __context__ , (ushort)( 7 ), (ushort)( OUTPUT_NUMBER ), (ushort)( HDMI_OUTPUT_SCALER[ OUTPUT_NUMBER ] .UshortValue ) ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// ARC setting for HDBT output n, under the 1-or-0 rule.
        /// </summary>
        object HDBT_OUTPUT_ARC_OnChange_16 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_NUMBER = 0;
                
                
                __context__.SourceCodeLine = 862;
                OUTPUT_NUMBER = (ushort) (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )) ; 
                __context__.SourceCodeLine = 863;
                SEND_COMMAND (  __context__ , (ushort)( 14 ), (ushort)( OUTPUT_NUMBER ), (ushort)( HDBT_OUTPUT_ARC[ OUTPUT_NUMBER ] .UshortValue ) ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Stream setting for HDBT output n, under the 1-or-0 rule.
        /// </summary>
        object HDBT_OUTPUT_STREAM_OnChange_17 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_NUMBER = 0;
                
                
                __context__.SourceCodeLine = 868;
                OUTPUT_NUMBER = (ushort) (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )) ; 
                __context__.SourceCodeLine = 869;
                SEND_COMMAND (  __context__ , (ushort)( 15 ), (ushort)( OUTPUT_NUMBER ), (ushort)( HDBT_OUTPUT_STREAM[ OUTPUT_NUMBER ] .UshortValue ) ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Scaler mode for HDBT output n, sent as given.
        /// </summary>
        object HDBT_OUTPUT_SCALER_OnChange_18 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_NUMBER = 0;
                
                
                __context__.SourceCodeLine = 875;
                OUTPUT_NUMBER = (ushort) (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )) ; 
                __context__.SourceCodeLine = 876;
                SEND_COMMAND (  __context__ , (ushort)( 16 ), (ushort)( OUTPUT_NUMBER ), (ushort)( HDBT_OUTPUT_SCALER[ OUTPUT_NUMBER ] .UshortValue ) ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Audio source for HDMI/HDBT output n, with the value sent unchanged; the reply parser
        /// reports it back in the offset numbering described there.
        /// </summary>
        object HDMI_HDBT_AUDIO_SWITCH_OnChange_19 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_NUMBER = 0;
                
                
                __context__.SourceCodeLine = 893;
                OUTPUT_NUMBER = (ushort) (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )) ; 
                __context__.SourceCodeLine = 894;
                SEND_COMMAND (  __context__ , (ushort)( 12 ), (ushort)( OUTPUT_NUMBER ), (ushort)( HDMI_HDBT_AUDIO_SWITCH[ OUTPUT_NUMBER ] .UshortValue ) ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Audio source for coaxial/analog output n, with the value sent unchanged.
        /// </summary>
        object COAXIAL_AUDIO_SWITCH_OnChange_20 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_NUMBER = 0;
                
                
                __context__.SourceCodeLine = 908;
                OUTPUT_NUMBER = (ushort) (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )) ; 
                __context__.SourceCodeLine = 909;
                SEND_COMMAND (  __context__ , (ushort)( 13 ), (ushort)( OUTPUT_NUMBER ), (ushort)( COAXIAL_AUDIO_SWITCH[ OUTPUT_NUMBER ] .UshortValue ) ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Direct volume set from a slider. The feedback takes the slider value at once, and a vol
        /// command goes out only while the output's mute feedback is 0. While muted, the feedback
        /// still moves, but unmuting later replaces it with SAVE_VOLUME_VALUE.
        /// </summary>
        object SLIDER_VOLUME_SET_OnChange_21 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_NUMBER = 0;
                CrestronString COMMAND;
                COMMAND  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
                
                
                __context__.SourceCodeLine = 918;
                OUTPUT_NUMBER = (ushort) (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )) ; 
                __context__.SourceCodeLine = 919;
                // No clamp is applied here, so a slider value above 30 is sent as is; the next up
                // step then pulls it to 30.
                FB_SLIDER_VOLUME_SET [ OUTPUT_NUMBER] .Value = (ushort) ( SLIDER_VOLUME_SET[ OUTPUT_NUMBER ] .UshortValue ) ; 
                __context__.SourceCodeLine = 920;
                if ( Functions.TestForTrue ( Functions.BoolToInt (FB_COAXIAL_VOLUME_MUTE [ OUTPUT_NUMBER ] .Value == 0))) 
                    { 
                    __context__.SourceCodeLine = 922;
                    MakeString ( COMMAND , "s coax_analog out {0:d} audio vol {1:d}!\x0D", (short)OUTPUT_NUMBER, (short)FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER] .Value) ; 
                    __context__.SourceCodeLine = 923;
                    DATA_TX  .UpdateValue ( COMMAND  ) ; 
                    } 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Parses device replies one line at a time. Each pass removes one line ending in a
        /// carriage return from DATA_RX into REPLY and runs case-insensitive keyword searches on
        /// it. Power, beep, connect, routing and audio-source lines form one if/else chain. The
        /// HDMI output settings, HDBT output settings and volume/mute checks then run as separate
        /// tests on the same line. Functions.Remove also cuts text out of REPLY, so later tests see
        /// the line as trimmed by earlier branches.
        /// </summary>
        object DATA_RX_OnChange_22 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString REPLY;
                CrestronString HH;
                // Scratch numbers for the audio-source parsers, one slot per source kind: 0 for
                // HDMI input, 1 for HDMI output, 2 for HDBT output, 3 for embedded audio.
                ushort [] HH2 = new ushort[ 4 ];
                CrestronString OUTPUT_PREFIX;
                CrestronString VOLUME_PREFIX;
                // HH5 holds port numbers read by the connect and audio branches, HH6 output
                // numbers for the settings and volume branches, and HH7 a volume level.
                ushort HH5 = 0;
                ushort HH6 = 0;
                ushort HH7 = 0;
                
                
                // 512 characters for a single reply line; the input buffer itself holds up to
                // 1000.
                REPLY  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 512, this );
                HH  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 512, this );
                OUTPUT_PREFIX  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
                VOLUME_PREFIX  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
                
                
                __context__.SourceCodeLine = 953;
                // Loops while a complete line is buffered; leftover text without a carriage return
                // waits for the next change event.
                while ( Functions.TestForTrue ( Functions.FindNoCase ( "\x0D" , DATA_RX ) ) )
                    { 
                    __context__.SourceCodeLine = 956;
                    // Remove returns the text up to and including the carriage return and deletes
                    // it from DATA_RX. The loop therefore advances one line per pass, and REPLY
                    // keeps the trailing carriage return, which matters when positions are counted
                    // from the right below.
                    REPLY  .UpdateValue ( Functions.Remove ( "\x0D" , DATA_RX )  ) ; 
                    __context__.SourceCodeLine = 959;
                    // Device start-up message: the handler waits 13 seconds, then requests the
                    // full state, so any further buffered lines are parsed only after that delay
                    // and the query sequence.
                    if ( Functions.TestForTrue ( Functions.FindNoCase ( "Initialization Finished" , REPLY ) ) )
                        { 
                        __context__.SourceCodeLine = 961;
                        Functions.Delay (  (int) ( 1300 ) ) ; 
                        __context__.SourceCodeLine = 962;
                        GETMYSYSTEMSTATE (  __context__  ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 965;
                    // Reboot notice: clears all feedback and the power and beep flags, then pauses
                    // half a second.
                    if ( Functions.TestForTrue ( Functions.FindNoCase ( "Reboot..." , REPLY ) ) )
                        { 
                        __context__.SourceCodeLine = 967;
                        RESTORE_SETTING (  __context__  ) ; 
                        __context__.SourceCodeLine = 968;
                        Functions.Delay (  (int) ( 50 ) ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 971;
                    // Power replies: the text after power selects 1 or 0 for both POWER_FLAG and
                    // the feedback, keeping the next toggle in step with the device.
                    if ( Functions.TestForTrue ( Functions.FindNoCase ( "power " , REPLY ) ) )
                        { 
                        __context__.SourceCodeLine = 973;
                        if ( Functions.TestForTrue ( Functions.FindNoCase ( "power on" , REPLY ) ) )
                            { 
                            __context__.SourceCodeLine = 975;
                            POWER_FLAG = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 976;
                            FB_SYSTEM_POWER  .Value = (ushort) ( 1 ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 978;
                            if ( Functions.TestForTrue ( Functions.FindNoCase ( "power off" , REPLY ) ) )
                                { 
                                __context__.SourceCodeLine = 980;
                                POWER_FLAG = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 981;
                                FB_SYSTEM_POWER  .Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 982;
                                // A power off reply also blanks every other feedback through
                                // RESTORE_SETTING, so per-port states must be queried again after
                                // power returns.
                                RESTORE_SETTING (  __context__  ) ; 
                                } 
                            
                            } 
                        
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 985;
                        // Beep on/off mirrors the power branch but clears nothing else.
                        if ( Functions.TestForTrue ( Functions.FindNoCase ( "beep " , REPLY ) ) )
                            { 
                            __context__.SourceCodeLine = 987;
                            if ( Functions.TestForTrue ( Functions.FindNoCase ( "beep on" , REPLY ) ) )
                                { 
                                __context__.SourceCodeLine = 989;
                                BEEP_FLAG = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 990;
                                FB_SYSTEM_BEEP  .Value = (ushort) ( 1 ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 992;
                                if ( Functions.TestForTrue ( Functions.FindNoCase ( "beep off" , REPLY ) ) )
                                    { 
                                    __context__.SourceCodeLine = 994;
                                    BEEP_FLAG = (ushort) ( 0 ) ; 
                                    __context__.SourceCodeLine = 995;
                                    FB_SYSTEM_BEEP  .Value = (ushort) ( 0 ) ; 
                                    } 
                                
                                } 
                            
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1000;
                            // Connection lines. The search for connect also matches disconnect,
                            // and the port's state is read from the text itself.
                            if ( Functions.TestForTrue ( Functions.BoolToInt( Functions.TestForTrue( Functions.FindNoCase( "connect" , REPLY )) || Functions.TestForTrue( Functions.FindNoCase( "disconnect" , REPLY )))) ) 
                                {
                                __context__.SourceCodeLine = 1008;
                                if ( Functions.TestForTrue ( Functions.FindNoCase ( "hdmi input" , REPLY ) ) )
                                    { 
                                    __context__.SourceCodeLine = 1010;
                                    // After the prefix is removed, REPLY starts at the port digit.
                                    // With remaining text such as 5: disconnect, Mid 1,1 gives 5
                                    // and Mid 4,3 gives dis, so input 5 is marked 0. Only a
                                    // single-digit port is read.
                                    HH  .UpdateValue ( Functions.Remove ( "hdmi input " , REPLY )  ) ; 
                                    __context__.SourceCodeLine = 1011;
                                    HH5 = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                    __context__.SourceCodeLine = 1012;
                                    // The three characters from position 4 are compared exactly
                                    // with con or dis; any other text leaves the state unchanged.
                                    if ( Functions.TestForTrue ( Functions.BoolToInt (Functions.Mid( REPLY , (int) ( 4 ) , (int) ( 3 ) ) == "con"))) 
                                        { 
                                        __context__.SourceCodeLine = 1014;
                                        FB_HDMI_INPUT_STATE [ HH5] .Value = (ushort) ( 1 ) ; 
                                        __context__.SourceCodeLine = 1015;
                                        INPUTCONNECT [ HH5 ]  = (ushort) ( 1 ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 1017;
                                        if ( Functions.TestForTrue ( Functions.BoolToInt (Functions.Mid( REPLY , (int) ( 4 ) , (int) ( 3 ) ) == "dis"))) 
                                            { 
                                            __context__.SourceCodeLine = 1019;
                                            FB_HDMI_INPUT_STATE [ HH5] .Value = (ushort) ( 0 ) ; 
                                            __context__.SourceCodeLine = 1020;
                                            INPUTCONNECT [ HH5 ]  = (ushort) ( 0 ) ; 
                                            } 
                                        
                                        }
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 1029;
                                // Same parsing for an HDMI output; this test runs even if the
                                // input test above matched, and it searches the already trimmed
                                // REPLY.
                                if ( Functions.TestForTrue ( Functions.FindNoCase ( "hdmi output" , REPLY ) ) )
                                    { 
                                    __context__.SourceCodeLine = 1031;
                                    HH  .UpdateValue ( Functions.Remove ( "hdmi output " , REPLY )  ) ; 
                                    __context__.SourceCodeLine = 1032;
                                    HH6 = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                    __context__.SourceCodeLine = 1033;
                                    if ( Functions.TestForTrue ( Functions.BoolToInt (Functions.Mid( REPLY , (int) ( 4 ) , (int) ( 3 ) ) == "con"))) 
                                        { 
                                        __context__.SourceCodeLine = 1035;
                                        FB_HDMI_OUTPUT_STATE [ HH6] .Value = (ushort) ( 1 ) ; 
                                        __context__.SourceCodeLine = 1036;
                                        OUTPUTCONNECT [ HH6 ]  = (ushort) ( 1 ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 1038;
                                        if ( Functions.TestForTrue ( Functions.BoolToInt (Functions.Mid( REPLY , (int) ( 4 ) , (int) ( 3 ) ) == "dis"))) 
                                            { 
                                            __context__.SourceCodeLine = 1040;
                                            FB_HDMI_OUTPUT_STATE [ HH6] .Value = (ushort) ( 0 ) ; 
                                            __context__.SourceCodeLine = 1041;
                                            OUTPUTCONNECT [ HH6 ]  = (ushort) ( 0 ) ; 
                                            } 
                                        
                                        }
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 1049;
                                // HDBT output connections use the same layout and write the HDBT
                                // feedback and array.
                                if ( Functions.TestForTrue ( Functions.FindNoCase ( "hdbt output" , REPLY ) ) )
                                    { 
                                    __context__.SourceCodeLine = 1051;
                                    HH  .UpdateValue ( Functions.Remove ( "hdbt output " , REPLY )  ) ; 
                                    __context__.SourceCodeLine = 1052;
                                    HH6 = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                    __context__.SourceCodeLine = 1053;
                                    if ( Functions.TestForTrue ( Functions.BoolToInt (Functions.Mid( REPLY , (int) ( 4 ) , (int) ( 3 ) ) == "con"))) 
                                        { 
                                        __context__.SourceCodeLine = 1055;
                                        FB_HDBT_OUTPUT_STATE [ HH6] .Value = (ushort) ( 1 ) ; 
                                        __context__.SourceCodeLine = 1056;
                                        HDBT_OUTPUTCONNECT [ HH6 ]  = (ushort) ( 1 ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 1058;
                                        if ( Functions.TestForTrue ( Functions.BoolToInt (Functions.Mid( REPLY , (int) ( 4 ) , (int) ( 3 ) ) == "dis"))) 
                                            { 
                                            __context__.SourceCodeLine = 1060;
                                            FB_HDBT_OUTPUT_STATE [ HH6] .Value = (ushort) ( 0 ) ; 
                                            __context__.SourceCodeLine = 1061;
                                            HDBT_OUTPUTCONNECT [ HH6 ]  = (ushort) ( 0 ) ; 
                                            } 
                                        
                                        }
                                    
                                    } 
                                
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1070;
                                // Routing reply, with positions counted from the end. For a line
                                // ending 4 -> output 3 plus the carriage return, the 14 rightmost
                                // characters start with 4, giving input 4.
                                if ( Functions.TestForTrue ( Functions.FindNoCase ( "-> output " , REPLY ) ) )
                                    {
                                    __context__.SourceCodeLine = 1073;
                                    HH  .UpdateValue ( Functions.Right ( REPLY ,  (int) ( 14 ) )  ) ; 
                                    __context__.SourceCodeLine = 1074;
                                    INPUTPORT_FB = (ushort) ( Functions.Atoi( Functions.Left( HH , (int) ( 1 ) ) ) ) ; 
                                    __context__.SourceCodeLine = 1076;
                                    // Right 2 covers the last digit plus the carriage return, and
                                    // Atoi reads 3, so the output number comes from a single
                                    // digit.
                                    HH  .UpdateValue ( Functions.Right ( REPLY ,  (int) ( 2 ) )  ) ; 
                                    __context__.SourceCodeLine = 1077;
                                    OUTPUTPORT_FB = (ushort) ( Functions.Atoi( HH ) ) ; 
                                    __context__.SourceCodeLine = 1086;
                                    // Inputs 1 to 8 all call the same feedback update; any other
                                    // value, including 0 from a non-digit character, skips it.
                                    switch ( INPUTPORT_FB )
                                        
                                        { 
                                        case 1 : 
                                            __context__.SourceCodeLine = 1088;
                                            IN_SELECT_OUT_FEEDBACK (  __context__  ) ; 
                                            
                                            break ;
                                        case 2 : 
                                            __context__.SourceCodeLine = 1089;
                                            IN_SELECT_OUT_FEEDBACK (  __context__  ) ; 
                                            
                                            break ;
                                        case 3 : 
                                            __context__.SourceCodeLine = 1090;
                                            IN_SELECT_OUT_FEEDBACK (  __context__  ) ; 
                                            
                                            break ;
                                        case 4 : 
                                            __context__.SourceCodeLine = 1091;
                                            IN_SELECT_OUT_FEEDBACK (  __context__  ) ; 
                                            
                                            break ;
                                        case 5 : 
                                            __context__.SourceCodeLine = 1092;
                                            IN_SELECT_OUT_FEEDBACK (  __context__  ) ; 
                                            
                                            break ;
                                        case 6 : 
                                            __context__.SourceCodeLine = 1093;
                                            IN_SELECT_OUT_FEEDBACK (  __context__  ) ; 
                                            
                                            break ;
                                        case 7 : 
                                            __context__.SourceCodeLine = 1094;
                                            IN_SELECT_OUT_FEEDBACK (  __context__  ) ; 
                                            
                                            break ;
                                        case 8 : 
                                            __context__.SourceCodeLine = 1095;
                                            IN_SELECT_OUT_FEEDBACK (  __context__  ) ; 
                                            
                                            break ;
                                        default : 
                                            __context__.SourceCodeLine = 1096;
                                            
                                            break ;
                                        } 
                                    
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 1106;
                                    // Audio-source reply for an HDMI/HDBT output. The output digit
                                    // after the prefix selects the feedback element, and the
                                    // source is stored as one number. Default is 0, HDMI input n
                                    // is n, HDMI output n is n + 8, HDBT output n is n + 16, and
                                    // embedded audio n is n + 24.
                                    if ( Functions.TestForTrue ( Functions.FindNoCase ( "hdmi/hdbt " , REPLY ) ) )
                                        { 
                                        __context__.SourceCodeLine = 1108;
                                        HH  .UpdateValue ( Functions.Remove ( "hdmi/hdbt output " , REPLY )  ) ; 
                                        __context__.SourceCodeLine = 1109;
                                        // The output digit is the first character left after the
                                        // prefix, so only outputs 1 to 9 can be read.
                                        HH5 = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                        __context__.SourceCodeLine = 1111;
                                        // Default is checked before the from phrases, so a line
                                        // that contains default is stored as 0 whatever else it
                                        // says.
                                        if ( Functions.TestForTrue ( Functions.FindNoCase ( "default" , REPLY ) ) )
                                            { 
                                            __context__.SourceCodeLine = 1113;
                                            HH  .UpdateValue ( Functions.Remove ( "hdmi/hdbt out" , REPLY )  ) ; 
                                            __context__.SourceCodeLine = 1114;
                                            // HH5 is read again from the start of REPLY after the
                                            // second Remove.
                                            HH5 = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                            __context__.SourceCodeLine = 1116;
                                            // Outputs 1 to 8 get 0; other values match no case and
                                            // leave the feedback untouched.
                                            switch ( HH5 )
                                                
                                                { 
                                                case 1 : 
                                                    __context__.SourceCodeLine = 1118;
                                                    FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( 0 ) ; 
                                                    
                                                    break ;
                                                case 2 : 
                                                    __context__.SourceCodeLine = 1119;
                                                    FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( 0 ) ; 
                                                    
                                                    break ;
                                                case 3 : 
                                                    __context__.SourceCodeLine = 1120;
                                                    FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( 0 ) ; 
                                                    
                                                    break ;
                                                case 4 : 
                                                    __context__.SourceCodeLine = 1121;
                                                    FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( 0 ) ; 
                                                    
                                                    break ;
                                                case 5 : 
                                                    __context__.SourceCodeLine = 1122;
                                                    FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( 0 ) ; 
                                                    
                                                    break ;
                                                case 6 : 
                                                    __context__.SourceCodeLine = 1123;
                                                    FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( 0 ) ; 
                                                    
                                                    break ;
                                                case 7 : 
                                                    __context__.SourceCodeLine = 1124;
                                                    FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( 0 ) ; 
                                                    
                                                    break ;
                                                case 8 : 
                                                    __context__.SourceCodeLine = 1125;
                                                    FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( 0 ) ; 
                                                    
                                                    break ;
                                                } 
                                            
                                            } 
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 1128;
                                            // HDMI input as source: the digit after from hdmi
                                            // input is stored unchanged, so input 6 gives 6.
                                            if ( Functions.TestForTrue ( Functions.FindNoCase ( "from hdmi input" , REPLY ) ) )
                                                { 
                                                __context__.SourceCodeLine = 1130;
                                                HH  .UpdateValue ( Functions.Remove ( "from hdmi input " , REPLY )  ) ; 
                                                __context__.SourceCodeLine = 1131;
                                                // HH5 still holds the output digit read above, and
                                                // it selects which feedback element receives the
                                                // source.
                                                HH2 [ 0 ] = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                                __context__.SourceCodeLine = 1133;
                                                switch ( HH5 )
                                                    
                                                    { 
                                                    case 1 : 
                                                        __context__.SourceCodeLine = 1135;
                                                        FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( HH2[ 0 ] ) ; 
                                                        
                                                        break ;
                                                    case 2 : 
                                                        __context__.SourceCodeLine = 1136;
                                                        FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( HH2[ 0 ] ) ; 
                                                        
                                                        break ;
                                                    case 3 : 
                                                        __context__.SourceCodeLine = 1137;
                                                        FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( HH2[ 0 ] ) ; 
                                                        
                                                        break ;
                                                    case 4 : 
                                                        __context__.SourceCodeLine = 1138;
                                                        FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( HH2[ 0 ] ) ; 
                                                        
                                                        break ;
                                                    case 5 : 
                                                        __context__.SourceCodeLine = 1139;
                                                        FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( HH2[ 0 ] ) ; 
                                                        
                                                        break ;
                                                    case 6 : 
                                                        __context__.SourceCodeLine = 1140;
                                                        FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( HH2[ 0 ] ) ; 
                                                        
                                                        break ;
                                                    case 7 : 
                                                        __context__.SourceCodeLine = 1141;
                                                        FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( HH2[ 0 ] ) ; 
                                                        
                                                        break ;
                                                    case 8 : 
                                                        __context__.SourceCodeLine = 1142;
                                                        FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( HH2[ 0 ] ) ; 
                                                        
                                                        break ;
                                                    } 
                                                
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 1145;
                                                // HDMI output as source: the digit plus 8, so output
                                                // 3 reports 11, above the 1 to 8 used for inputs.
                                                if ( Functions.TestForTrue ( Functions.FindNoCase ( "from hdmi out" , REPLY ) ) )
                                                    { 
                                                    __context__.SourceCodeLine = 1147;
                                                    HH  .UpdateValue ( Functions.Remove ( "from hdmi out " , REPLY )  ) ; 
                                                    __context__.SourceCodeLine = 1148;
                                                    HH2 [ 1 ] = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                                    __context__.SourceCodeLine = 1150;
                                                    switch ( HH5 )
                                                        
                                                        { 
                                                        case 1 : 
                                                            __context__.SourceCodeLine = 1152;
                                                            FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 1 ] + 8) ) ; 
                                                            
                                                            break ;
                                                        case 2 : 
                                                            __context__.SourceCodeLine = 1153;
                                                            FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 1 ] + 8) ) ; 
                                                            
                                                            break ;
                                                        case 3 : 
                                                            __context__.SourceCodeLine = 1154;
                                                            FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 1 ] + 8) ) ; 
                                                            
                                                            break ;
                                                        case 4 : 
                                                            __context__.SourceCodeLine = 1155;
                                                            FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 1 ] + 8) ) ; 
                                                            
                                                            break ;
                                                        case 5 : 
                                                            __context__.SourceCodeLine = 1156;
                                                            FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 1 ] + 8) ) ; 
                                                            
                                                            break ;
                                                        case 6 : 
                                                            __context__.SourceCodeLine = 1157;
                                                            FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 1 ] + 8) ) ; 
                                                            
                                                            break ;
                                                        case 7 : 
                                                            __context__.SourceCodeLine = 1158;
                                                            FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 1 ] + 8) ) ; 
                                                            
                                                            break ;
                                                        case 8 : 
                                                            __context__.SourceCodeLine = 1159;
                                                            FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 1 ] + 8) ) ; 
                                                            
                                                            break ;
                                                        } 
                                                    
                                                    } 
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 1162;
                                                    // HDBT output as source: the digit plus 16, so 2
                                                    // gives 18.
                                                    if ( Functions.TestForTrue ( Functions.FindNoCase ( "from hdbt out" , REPLY ) ) )
                                                        { 
                                                        __context__.SourceCodeLine = 1164;
                                                        HH  .UpdateValue ( Functions.Remove ( "from hdbt out " , REPLY )  ) ; 
                                                        __context__.SourceCodeLine = 1165;
                                                        HH2 [ 2 ] = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                                        __context__.SourceCodeLine = 1167;
                                                        switch ( HH5 )
                                                            
                                                            { 
                                                            case 1 : 
                                                                __context__.SourceCodeLine = 1169;
                                                                FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 2 ] + 16) ) ; 
                                                                
                                                                break ;
                                                            case 2 : 
                                                                __context__.SourceCodeLine = 1170;
                                                                FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 2 ] + 16) ) ; 
                                                                
                                                                break ;
                                                            case 3 : 
                                                                __context__.SourceCodeLine = 1171;
                                                                FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 2 ] + 16) ) ; 
                                                                
                                                                break ;
                                                            case 4 : 
                                                                __context__.SourceCodeLine = 1172;
                                                                FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 2 ] + 16) ) ; 
                                                                
                                                                break ;
                                                            case 5 : 
                                                                __context__.SourceCodeLine = 1173;
                                                                FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 2 ] + 16) ) ; 
                                                                
                                                                break ;
                                                            case 6 : 
                                                                __context__.SourceCodeLine = 1174;
                                                                FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 2 ] + 16) ) ; 
                                                                
                                                                break ;
                                                            case 7 : 
                                                                __context__.SourceCodeLine = 1175;
                                                                FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 2 ] + 16) ) ; 
                                                                
                                                                break ;
                                                            case 8 : 
                                                                __context__.SourceCodeLine = 1176;
                                                                FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 2 ] + 16) ) ; 
                                                                
                                                                break ;
                                                            } 
                                                        
                                                        } 
                                                    
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 1179;
                                                        // Embedded audio: the digit plus 24, so 1 gives 25;
                                                        // a line matching none of the four phrases leaves
                                                        // the feedback unchanged.
                                                        if ( Functions.TestForTrue ( Functions.FindNoCase ( "from embed audio" , REPLY ) ) )
                                                            { 
                                                            __context__.SourceCodeLine = 1181;
                                                            HH  .UpdateValue ( Functions.Remove ( "from embed audio " , REPLY )  ) ; 
                                                            __context__.SourceCodeLine = 1182;
                                                            HH2 [ 3 ] = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                                            __context__.SourceCodeLine = 1184;
                                                            switch ( HH5 )
                                                                
                                                                { 
                                                                case 1 : 
                                                                    __context__.SourceCodeLine = 1186;
                                                                    FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 3 ] + 24) ) ; 
                                                                    
                                                                    break ;
                                                                case 2 : 
                                                                    __context__.SourceCodeLine = 1187;
                                                                    FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 3 ] + 24) ) ; 
                                                                    
                                                                    break ;
                                                                case 3 : 
                                                                    __context__.SourceCodeLine = 1188;
                                                                    FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 3 ] + 24) ) ; 
                                                                    
                                                                    break ;
                                                                case 4 : 
                                                                    __context__.SourceCodeLine = 1189;
                                                                    FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 3 ] + 24) ) ; 
                                                                    
                                                                    break ;
                                                                case 5 : 
                                                                    __context__.SourceCodeLine = 1190;
                                                                    FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 3 ] + 24) ) ; 
                                                                    
                                                                    break ;
                                                                case 6 : 
                                                                    __context__.SourceCodeLine = 1191;
                                                                    FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 3 ] + 24) ) ; 
                                                                    
                                                                    break ;
                                                                case 7 : 
                                                                    __context__.SourceCodeLine = 1192;
                                                                    FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 3 ] + 24) ) ; 
                                                                    
                                                                    break ;
                                                                case 8 : 
                                                                    __context__.SourceCodeLine = 1193;
                                                                    FB_HDMI_HDBT_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 3 ] + 24) ) ; 
                                                                    
                                                                    break ;
                                                                } 
                                                            
                                                            } 
                                                        
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            }
                                        
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1205;
                                        // Coaxial/analog output audio source, parsed with the same
                                        // offsets into FB_COAXIAL_AUDIO_SWITCH; here the default
                                        // test uses HH5 as read just below, without a second
                                        // Remove.
                                        if ( Functions.TestForTrue ( Functions.FindNoCase ( "coaxial_analog output" , REPLY ) ) )
                                            { 
                                            __context__.SourceCodeLine = 1207;
                                            HH  .UpdateValue ( Functions.Remove ( "coaxial_analog output " , REPLY )  ) ; 
                                            __context__.SourceCodeLine = 1208;
                                            HH5 = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                            __context__.SourceCodeLine = 1210;
                                            if ( Functions.TestForTrue ( Functions.FindNoCase ( "default" , REPLY ) ) )
                                                { 
                                                __context__.SourceCodeLine = 1212;
                                                switch ( HH5 )
                                                    
                                                    { 
                                                    case 1 : 
                                                        __context__.SourceCodeLine = 1214;
                                                        FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( 0 ) ; 
                                                        
                                                        break ;
                                                    case 2 : 
                                                        __context__.SourceCodeLine = 1215;
                                                        FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( 0 ) ; 
                                                        
                                                        break ;
                                                    case 3 : 
                                                        __context__.SourceCodeLine = 1216;
                                                        FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( 0 ) ; 
                                                        
                                                        break ;
                                                    case 4 : 
                                                        __context__.SourceCodeLine = 1217;
                                                        FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( 0 ) ; 
                                                        
                                                        break ;
                                                    case 5 : 
                                                        __context__.SourceCodeLine = 1218;
                                                        FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( 0 ) ; 
                                                        
                                                        break ;
                                                    case 6 : 
                                                        __context__.SourceCodeLine = 1219;
                                                        FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( 0 ) ; 
                                                        
                                                        break ;
                                                    case 7 : 
                                                        __context__.SourceCodeLine = 1220;
                                                        FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( 0 ) ; 
                                                        
                                                        break ;
                                                    case 8 : 
                                                        __context__.SourceCodeLine = 1221;
                                                        FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( 0 ) ; 
                                                        
                                                        break ;
                                                    } 
                                                
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 1224;
                                                // HDMI input n is stored as n.
                                                if ( Functions.TestForTrue ( Functions.FindNoCase ( "from hdmi input" , REPLY ) ) )
                                                    { 
                                                    __context__.SourceCodeLine = 1226;
                                                    HH  .UpdateValue ( Functions.Remove ( "from hdmi input " , REPLY )  ) ; 
                                                    __context__.SourceCodeLine = 1227;
                                                    HH2 [ 0 ] = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                                    __context__.SourceCodeLine = 1229;
                                                    switch ( HH5 )
                                                        
                                                        { 
                                                        case 1 : 
                                                            __context__.SourceCodeLine = 1231;
                                                            FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( HH2[ 0 ] ) ; 
                                                            
                                                            break ;
                                                        case 2 : 
                                                            __context__.SourceCodeLine = 1232;
                                                            FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( HH2[ 0 ] ) ; 
                                                            
                                                            break ;
                                                        case 3 : 
                                                            __context__.SourceCodeLine = 1233;
                                                            FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( HH2[ 0 ] ) ; 
                                                            
                                                            break ;
                                                        case 4 : 
                                                            __context__.SourceCodeLine = 1234;
                                                            FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( HH2[ 0 ] ) ; 
                                                            
                                                            break ;
                                                        case 5 : 
                                                            __context__.SourceCodeLine = 1235;
                                                            FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( HH2[ 0 ] ) ; 
                                                            
                                                            break ;
                                                        case 6 : 
                                                            __context__.SourceCodeLine = 1236;
                                                            FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( HH2[ 0 ] ) ; 
                                                            
                                                            break ;
                                                        case 7 : 
                                                            __context__.SourceCodeLine = 1237;
                                                            FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( HH2[ 0 ] ) ; 
                                                            
                                                            break ;
                                                        case 8 : 
                                                            __context__.SourceCodeLine = 1238;
                                                            FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( HH2[ 0 ] ) ; 
                                                            
                                                            break ;
                                                        } 
                                                    
                                                    } 
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 1241;
                                                    // HDMI output n is stored as n + 8, so 4 gives 12.
                                                    if ( Functions.TestForTrue ( Functions.FindNoCase ( "from hdmi out" , REPLY ) ) )
                                                        { 
                                                        __context__.SourceCodeLine = 1243;
                                                        HH  .UpdateValue ( Functions.Remove ( "from hdmi out " , REPLY )  ) ; 
                                                        __context__.SourceCodeLine = 1244;
                                                        HH2 [ 1 ] = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                                        __context__.SourceCodeLine = 1246;
                                                        switch ( HH5 )
                                                            
                                                            { 
                                                            case 1 : 
                                                                __context__.SourceCodeLine = 1248;
                                                                FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 1 ] + 8) ) ; 
                                                                
                                                                break ;
                                                            case 2 : 
                                                                __context__.SourceCodeLine = 1249;
                                                                FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 1 ] + 8) ) ; 
                                                                
                                                                break ;
                                                            case 3 : 
                                                                __context__.SourceCodeLine = 1250;
                                                                FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 1 ] + 8) ) ; 
                                                                
                                                                break ;
                                                            case 4 : 
                                                                __context__.SourceCodeLine = 1251;
                                                                FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 1 ] + 8) ) ; 
                                                                
                                                                break ;
                                                            case 5 : 
                                                                __context__.SourceCodeLine = 1252;
                                                                FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 1 ] + 8) ) ; 
                                                                
                                                                break ;
                                                            case 6 : 
                                                                __context__.SourceCodeLine = 1253;
                                                                FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 1 ] + 8) ) ; 
                                                                
                                                                break ;
                                                            case 7 : 
                                                                __context__.SourceCodeLine = 1254;
                                                                FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 1 ] + 8) ) ; 
                                                                
                                                                break ;
                                                            case 8 : 
                                                                __context__.SourceCodeLine = 1255;
                                                                FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 1 ] + 8) ) ; 
                                                                
                                                                break ;
                                                            } 
                                                        
                                                        } 
                                                    
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 1258;
                                                        // HDBT output n is stored as n + 16.
                                                        if ( Functions.TestForTrue ( Functions.FindNoCase ( "from hdbt out" , REPLY ) ) )
                                                            { 
                                                            __context__.SourceCodeLine = 1260;
                                                            HH  .UpdateValue ( Functions.Remove ( "from hdbt out " , REPLY )  ) ; 
                                                            __context__.SourceCodeLine = 1261;
                                                            HH2 [ 2 ] = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                                            __context__.SourceCodeLine = 1263;
                                                            switch ( HH5 )
                                                                
                                                                { 
                                                                case 1 : 
                                                                    __context__.SourceCodeLine = 1265;
                                                                    FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 2 ] + 16) ) ; 
                                                                    
                                                                    break ;
                                                                case 2 : 
                                                                    __context__.SourceCodeLine = 1266;
                                                                    FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 2 ] + 16) ) ; 
                                                                    
                                                                    break ;
                                                                case 3 : 
                                                                    __context__.SourceCodeLine = 1267;
                                                                    FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 2 ] + 16) ) ; 
                                                                    
                                                                    break ;
                                                                case 4 : 
                                                                    __context__.SourceCodeLine = 1268;
                                                                    FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 2 ] + 16) ) ; 
                                                                    
                                                                    break ;
                                                                case 5 : 
                                                                    __context__.SourceCodeLine = 1269;
                                                                    FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 2 ] + 16) ) ; 
                                                                    
                                                                    break ;
                                                                case 6 : 
                                                                    __context__.SourceCodeLine = 1270;
                                                                    FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 2 ] + 16) ) ; 
                                                                    
                                                                    break ;
                                                                case 7 : 
                                                                    __context__.SourceCodeLine = 1271;
                                                                    FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 2 ] + 16) ) ; 
                                                                    
                                                                    break ;
                                                                case 8 : 
                                                                    __context__.SourceCodeLine = 1272;
                                                                    FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 2 ] + 16) ) ; 
                                                                    
                                                                    break ;
                                                                } 
                                                            
                                                            } 
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 1275;
                                                            // Embedded audio n is stored as n + 24; unmatched
                                                            // source text leaves the feedback unchanged.
                                                            if ( Functions.TestForTrue ( Functions.FindNoCase ( "from embed audio" , REPLY ) ) )
                                                                { 
                                                                __context__.SourceCodeLine = 1277;
                                                                HH  .UpdateValue ( Functions.Remove ( "from embed audio " , REPLY )  ) ; 
                                                                __context__.SourceCodeLine = 1278;
                                                                HH2 [ 3 ] = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                                                __context__.SourceCodeLine = 1280;
                                                                switch ( HH5 )
                                                                    
                                                                    { 
                                                                    case 1 : 
                                                                        __context__.SourceCodeLine = 1282;
                                                                        FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 3 ] + 24) ) ; 
                                                                        
                                                                        break ;
                                                                    case 2 : 
                                                                        __context__.SourceCodeLine = 1283;
                                                                        FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 3 ] + 24) ) ; 
                                                                        
                                                                        break ;
                                                                    case 3 : 
                                                                        __context__.SourceCodeLine = 1284;
                                                                        FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 3 ] + 24) ) ; 
                                                                        
                                                                        break ;
                                                                    case 4 : 
                                                                        __context__.SourceCodeLine = 1285;
                                                                        FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 3 ] + 24) ) ; 
                                                                        
                                                                        break ;
                                                                    case 5 : 
                                                                        __context__.SourceCodeLine = 1286;
                                                                        FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 3 ] + 24) ) ; 
                                                                        
                                                                        break ;
                                                                    case 6 : 
                                                                        __context__.SourceCodeLine = 1287;
                                                                        FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 3 ] + 24) ) ; 
                                                                        
                                                                        break ;
                                                                    case 7 : 
                                                                        __context__.SourceCodeLine = 1288;
                                                                        FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 3 ] + 24) ) ; 
                                                                        
                                                                        break ;
                                                                    case 8 : 
                                                                        __context__.SourceCodeLine = 1289;
                                                                        FB_COAXIAL_AUDIO_SWITCH [ HH5] .Value = (ushort) ( (HH2[ 3 ] + 24) ) ; 
                                                                        
                                                                        break ;
                                                                    } 
                                                                
                                                                } 
                                                            
                                                            }
                                                        
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                } 
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 1294;
                    // Separate test, outside the chain above: a line that still contains hdmi
                    // output followed by a space after any trimming is read as a scaler, ARC or
                    // stream report. Connect lines whose prefix was removed above do not match
                    // here.
                    if ( Functions.TestForTrue ( Functions.FindNoCase ( "hdmi output " , REPLY ) ) )
                        { 
                        __context__.SourceCodeLine = 1302;
                        // Scaler report. The text through set to is cut into HH, and its last 9
                        // characters, for example ' 2 set to', hold the output number, which Atoi
                        // reads as 2. The mode words are then searched in what remains.
                        if ( Functions.TestForTrue ( Functions.FindNoCase ( " mode" , REPLY ) ) )
                            { 
                            __context__.SourceCodeLine = 1304;
                            HH  .UpdateValue ( Functions.Remove ( "set to" , REPLY )  ) ; 
                            __context__.SourceCodeLine = 1305;
                            HH6 = (ushort) ( Functions.Atoi( Functions.Right( HH , (int) ( 9 ) ) ) ) ; 
                            __context__.SourceCodeLine = 1306;
                            // Bypass maps to 1, 4k->1080p to 2, auto to 3; any other mode leaves
                            // the feedback as it was.
                            if ( Functions.TestForTrue ( Functions.FindNoCase ( "bypass mode" , REPLY ) ) )
                                { 
                                __context__.SourceCodeLine = 1308;
                                FB_HDMI_OUTPUT_SCALER [ HH6] .Value = (ushort) ( 1 ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 1310;
                                if ( Functions.TestForTrue ( Functions.FindNoCase ( "4k->1080p" , REPLY ) ) )
                                    { 
                                    __context__.SourceCodeLine = 1312;
                                    FB_HDMI_OUTPUT_SCALER [ HH6] .Value = (ushort) ( 2 ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 1314;
                                    if ( Functions.TestForTrue ( Functions.FindNoCase ( "auto mode" , REPLY ) ) )
                                        { 
                                        __context__.SourceCodeLine = 1316;
                                        FB_HDMI_OUTPUT_SCALER [ HH6] .Value = (ushort) ( 3 ) ; 
                                        } 
                                    
                                    } 
                                
                                } 
                            
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1323;
                            // ARC report: HH takes the text through arc, and its last 5
                            // characters, such as 3 arc, give the output number. Then on gives 1
                            // and off gives 2.
                            if ( Functions.TestForTrue ( Functions.FindNoCase ( "arc" , REPLY ) ) )
                                { 
                                __context__.SourceCodeLine = 1325;
                                HH  .UpdateValue ( Functions.Remove ( "arc" , REPLY )  ) ; 
                                __context__.SourceCodeLine = 1326;
                                HH6 = (ushort) ( Functions.Atoi( Functions.Right( HH , (int) ( 5 ) ) ) ) ; 
                                __context__.SourceCodeLine = 1328;
                                if ( Functions.TestForTrue ( Functions.FindNoCase ( " on" , REPLY ) ) )
                                    { 
                                    __context__.SourceCodeLine = 1330;
                                    FB_HDMI_OUTPUT_ARC [ HH6] .Value = (ushort) ( 1 ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 1332;
                                    if ( Functions.TestForTrue ( Functions.FindNoCase ( " off" , REPLY ) ) )
                                        { 
                                        __context__.SourceCodeLine = 1334;
                                        FB_HDMI_OUTPUT_ARC [ HH6] .Value = (ushort) ( 2 ) ; 
                                        } 
                                    
                                    } 
                                
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1342;
                                // Stream report. Enable or Disable is searched from the first
                                // character, then the text through output and a space is removed
                                // so the output digit comes first. Enable gives 1 and Disable
                                // gives 2. A case-insensitive search for Enable does not match
                                // Disable, because the letters differ.
                                if ( Functions.TestForTrue ( Functions.FindNoCase ( "stream" , REPLY ) ) )
                                    { 
                                    __context__.SourceCodeLine = 1344;
                                    if ( Functions.TestForTrue ( Functions.FindNoCase ( "Enable" , REPLY , (int) ( 1 ) ) ) )
                                        { 
                                        __context__.SourceCodeLine = 1346;
                                        HH  .UpdateValue ( Functions.Remove ( "output " , REPLY , (int) ( 1 ) )  ) ; 
                                        __context__.SourceCodeLine = 1347;
                                        HH6 = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                        __context__.SourceCodeLine = 1348;
                                        FB_HDMI_OUTPUT_STREAM [ HH6] .Value = (ushort) ( 1 ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 1350;
                                        if ( Functions.TestForTrue ( Functions.FindNoCase ( "Disable" , REPLY , (int) ( 1 ) ) ) )
                                            { 
                                            __context__.SourceCodeLine = 1352;
                                            HH  .UpdateValue ( Functions.Remove ( "output " , REPLY , (int) ( 1 ) )  ) ; 
                                            __context__.SourceCodeLine = 1353;
                                            HH6 = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                            __context__.SourceCodeLine = 1354;
                                            FB_HDMI_OUTPUT_STREAM [ HH6] .Value = (ushort) ( 2 ) ; 
                                            } 
                                        
                                        } 
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 1360;
                    // HDBT output reports, parsed exactly like the HDMI block above but writing
                    // the HDBT scaler, ARC and stream feedback.
                    if ( Functions.TestForTrue ( Functions.FindNoCase ( "hdbt output" , REPLY ) ) )
                        { 
                        __context__.SourceCodeLine = 1362;
                        if ( Functions.TestForTrue ( Functions.FindNoCase ( " mode" , REPLY ) ) )
                            { 
                            __context__.SourceCodeLine = 1364;
                            HH  .UpdateValue ( Functions.Remove ( "set to" , REPLY )  ) ; 
                            __context__.SourceCodeLine = 1365;
                            // Same 9-character window before set to, so ' 4 set to' yields HDBT
                            // output 4.
                            HH6 = (ushort) ( Functions.Atoi( Functions.Right( HH , (int) ( 9 ) ) ) ) ; 
                            __context__.SourceCodeLine = 1366;
                            if ( Functions.TestForTrue ( Functions.FindNoCase ( "bypass mode" , REPLY ) ) )
                                { 
                                __context__.SourceCodeLine = 1368;
                                FB_HDBT_OUTPUT_SCALER [ HH6] .Value = (ushort) ( 1 ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 1370;
                                if ( Functions.TestForTrue ( Functions.FindNoCase ( "4k->1080p" , REPLY ) ) )
                                    { 
                                    __context__.SourceCodeLine = 1372;
                                    FB_HDBT_OUTPUT_SCALER [ HH6] .Value = (ushort) ( 2 ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 1374;
                                    if ( Functions.TestForTrue ( Functions.FindNoCase ( "auto mode" , REPLY ) ) )
                                        { 
                                        __context__.SourceCodeLine = 1376;
                                        FB_HDBT_OUTPUT_SCALER [ HH6] .Value = (ushort) ( 3 ) ; 
                                        } 
                                    
                                    } 
                                
                                } 
                            
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1379;
                            if ( Functions.TestForTrue ( Functions.FindNoCase ( "arc" , REPLY ) ) )
                                { 
                                __context__.SourceCodeLine = 1381;
                                HH  .UpdateValue ( Functions.Remove ( "arc" , REPLY )  ) ; 
                                __context__.SourceCodeLine = 1382;
                                // Same 5-character window, so 2 arc yields HDBT output 2; on gives
                                // 1, off gives 2.
                                HH6 = (ushort) ( Functions.Atoi( Functions.Right( HH , (int) ( 5 ) ) ) ) ; 
                                __context__.SourceCodeLine = 1383;
                                if ( Functions.TestForTrue ( Functions.FindNoCase ( " on" , REPLY ) ) )
                                    { 
                                    __context__.SourceCodeLine = 1385;
                                    FB_HDBT_OUTPUT_ARC [ HH6] .Value = (ushort) ( 1 ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 1387;
                                    if ( Functions.TestForTrue ( Functions.FindNoCase ( " off" , REPLY ) ) )
                                        { 
                                        __context__.SourceCodeLine = 1389;
                                        FB_HDBT_OUTPUT_ARC [ HH6] .Value = (ushort) ( 2 ) ; 
                                        } 
                                    
                                    } 
                                
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1392;
                                if ( Functions.TestForTrue ( Functions.FindNoCase ( "stream" , REPLY ) ) )
                                    { 
                                    __context__.SourceCodeLine = 1394;
                                    if ( Functions.TestForTrue ( Functions.FindNoCase ( "Enable" , REPLY , (int) ( 1 ) ) ) )
                                        { 
                                        __context__.SourceCodeLine = 1396;
                                        HH  .UpdateValue ( Functions.Remove ( "output " , REPLY , (int) ( 1 ) )  ) ; 
                                        __context__.SourceCodeLine = 1397;
                                        HH6 = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                        __context__.SourceCodeLine = 1398;
                                        // Enable gives 1 and Disable gives 2 for the HDBT output
                                        // read just above.
                                        FB_HDBT_OUTPUT_STREAM [ HH6] .Value = (ushort) ( 1 ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 1400;
                                        if ( Functions.TestForTrue ( Functions.FindNoCase ( "Disable" , REPLY , (int) ( 1 ) ) ) )
                                            { 
                                            __context__.SourceCodeLine = 1402;
                                            HH  .UpdateValue ( Functions.Remove ( "output " , REPLY , (int) ( 1 ) )  ) ; 
                                            __context__.SourceCodeLine = 1403;
                                            HH6 = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                                            __context__.SourceCodeLine = 1404;
                                            FB_HDBT_OUTPUT_STREAM [ HH6] .Value = (ushort) ( 2 ) ; 
                                            } 
                                        
                                        } 
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 1420;
                    // Volume and mute reports for the coaxial/analog outputs. The output digit
                    // follows analog output, and the level is read from the first two characters
                    // after audio volume. So 25 reads as 25, and a digit such as 7 followed by a
                    // non-digit reads as 7 through Atoi.
                    if ( Functions.TestForTrue ( Functions.BoolToInt( Functions.TestForTrue( Functions.FindNoCase( "audio volume " , REPLY )) || Functions.TestForTrue( Functions.FindNoCase( "mute" , REPLY )))) ) 
                        { 
                        __context__.SourceCodeLine = 1422;
                        // OUTPUT_PREFIX and VOLUME_PREFIX only receive the removed text; the
                        // numbers are read from what remains in REPLY.
                        OUTPUT_PREFIX  .UpdateValue ( Functions.Remove ( "analog output " , REPLY )  ) ; 
                        __context__.SourceCodeLine = 1423;
                        HH6 = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 1 ) ) ) ) ; 
                        __context__.SourceCodeLine = 1424;
                        VOLUME_PREFIX  .UpdateValue ( Functions.Remove ( "audio volume " , REPLY )  ) ; 
                        __context__.SourceCodeLine = 1425;
                        HH7 = (ushort) ( Functions.Atoi( Functions.Mid( REPLY , (int) ( 1 ) , (int) ( 2 ) ) ) ) ; 
                        __context__.SourceCodeLine = 1427;
                        // Mute phrases set only the mute feedback and skip the volume update: mute
                        // on and audio mute give 1, and mute off gives 0.
                        if ( Functions.TestForTrue ( Functions.FindNoCase ( "mute on" , REPLY ) ) )
                            {
                            __context__.SourceCodeLine = 1427;
                            FB_COAXIAL_VOLUME_MUTE [ HH6] .Value = (ushort) ( 1 ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1429;
                            if ( Functions.TestForTrue ( Functions.FindNoCase ( "mute off" , REPLY ) ) )
                                {
                                __context__.SourceCodeLine = 1429;
                                FB_COAXIAL_VOLUME_MUTE [ HH6] .Value = (ushort) ( 0 ) ; 
                                }
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 1431;
                                if ( Functions.TestForTrue ( Functions.FindNoCase ( "audio mute" , REPLY ) ) )
                                    {
                                    __context__.SourceCodeLine = 1431;
                                    FB_COAXIAL_VOLUME_MUTE [ HH6] .Value = (ushort) ( 1 ) ; 
                                    }
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 1435;
                                    // A plain volume report clears the mute feedback only when
                                    // MUTE_FLAG shows this module has not muted that output.
                                    if ( Functions.TestForTrue ( Functions.BoolToInt (MUTE_FLAG[ HH6 ] == 0))) 
                                        {
                                        __context__.SourceCodeLine = 1435;
                                        FB_COAXIAL_VOLUME_MUTE [ HH6] .Value = (ushort) ( 0 ) ; 
                                        }
                                    
                                    __context__.SourceCodeLine = 1437;
                                    // For outputs 1 to 8 the level goes both to the slider
                                    // feedback and to SAVE_VOLUME_VALUE, which the unmute paths
                                    // restore later; other output numbers are ignored.
                                    switch ( HH6 )
                                        
                                        { 
                                        case 1 : 
                                            __context__.SourceCodeLine = 1439;
                                            FB_SLIDER_VOLUME_SET [ 1] .Value = (ushort) ( HH7 ) ; 
                                            __context__.SourceCodeLine = 1439;
                                            SAVE_VOLUME_VALUE [ 1 ]  = (ushort) ( HH7 ) ; 
                                            
                                            break ;
                                        case 2 : 
                                            __context__.SourceCodeLine = 1441;
                                            FB_SLIDER_VOLUME_SET [ 2] .Value = (ushort) ( HH7 ) ; 
                                            __context__.SourceCodeLine = 1441;
                                            SAVE_VOLUME_VALUE [ 2 ]  = (ushort) ( HH7 ) ; 
                                            
                                            break ;
                                        case 3 : 
                                            __context__.SourceCodeLine = 1443;
                                            FB_SLIDER_VOLUME_SET [ 3] .Value = (ushort) ( HH7 ) ; 
                                            __context__.SourceCodeLine = 1443;
                                            SAVE_VOLUME_VALUE [ 3 ]  = (ushort) ( HH7 ) ; 
                                            
                                            break ;
                                        case 4 : 
                                            __context__.SourceCodeLine = 1445;
                                            FB_SLIDER_VOLUME_SET [ 4] .Value = (ushort) ( HH7 ) ; 
                                            __context__.SourceCodeLine = 1445;
                                            SAVE_VOLUME_VALUE [ 4 ]  = (ushort) ( HH7 ) ; 
                                            
                                            break ;
                                        case 5 : 
                                            __context__.SourceCodeLine = 1447;
                                            FB_SLIDER_VOLUME_SET [ 5] .Value = (ushort) ( HH7 ) ; 
                                            __context__.SourceCodeLine = 1447;
                                            SAVE_VOLUME_VALUE [ 5 ]  = (ushort) ( HH7 ) ; 
                                            
                                            break ;
                                        case 6 : 
                                            __context__.SourceCodeLine = 1449;
                                            FB_SLIDER_VOLUME_SET [ 6] .Value = (ushort) ( HH7 ) ; 
                                            __context__.SourceCodeLine = 1449;
                                            SAVE_VOLUME_VALUE [ 6 ]  = (ushort) ( HH7 ) ; 
                                            
                                            break ;
                                        case 7 : 
                                            __context__.SourceCodeLine = 1451;
                                            FB_SLIDER_VOLUME_SET [ 7] .Value = (ushort) ( HH7 ) ; 
                                            __context__.SourceCodeLine = 1451;
                                            SAVE_VOLUME_VALUE [ 7 ]  = (ushort) ( HH7 ) ; 
                                            
                                            break ;
                                        case 8 : 
                                            __context__.SourceCodeLine = 1453;
                                            FB_SLIDER_VOLUME_SET [ 8] .Value = (ushort) ( HH7 ) ; 
                                            __context__.SourceCodeLine = 1453;
                                            SAVE_VOLUME_VALUE [ 8 ]  = (ushort) ( HH7 ) ; 
                                            
                                            break ;
                                        } 
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    // End of one line; the while test checks the buffer again for another complete
                    // line.
                    __context__.SourceCodeLine = 953;
                    
                    }
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        /// <summary>
        /// Start-up sequence: blank all feedback, ask for the power state, then run the full state
        /// query, with half-second pauses between the three steps. The replies update the feedback
        /// through the DATA_RX handler.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                __context__.SourceCodeLine = 1528;
                RESTORE_SETTING (  __context__  ) ; 
                __context__.SourceCodeLine = 1529;
                Functions.Delay (  (int) ( 50 ) ) ; 
                __context__.SourceCodeLine = 1530;
                // The power reply sets POWER_FLAG and FB_SYSTEM_POWER, and the reboot command
                // depends on that flag.
                DATA_TX  .UpdateValue ( "r power!\x0D"  ) ; 
                __context__.SourceCodeLine = 1531;
                Functions.Delay (  (int) ( 50 ) ) ; 
                __context__.SourceCodeLine = 1532;
                GETMYSYSTEMSTATE (  __context__  ) ; 
                
                
                }
                
                catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
                finally { ObjectFinallyHandler( ); }
                return __obj__;
                
            }
            
        
        /// <summary>
        /// Creates every signal, array and handler binding, and has to complete before events or
        /// FunctionMain can use them. Array elements go into 1-based positions i + 1 and take
        /// consecutive indexes from their base constant. Each element is registered under its own
        /// index.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            // Socket info with id 1 supplies the host-name resolver that InitialParametersClass
            // uses.
            SocketInfo __socketinfo__ = new SocketInfo( 1, this );
            InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
            _SplusNVRAM = new SplusNVRAM( this );
            // Nine slots, so port numbers 1 to 8 index these arrays directly.
            INPUTCONNECT  = new ushort[ 9 ];
            OUTPUTCONNECT  = new ushort[ 9 ];
            HDBT_OUTPUTCONNECT  = new ushort[ 9 ];
            SAVE_VOLUME_VALUE  = new ushort[ 9 ];
            MUTE_FLAG  = new ushort[ 9 ];
            // Each single signal is created with its index and added to the matching list under
            // that same index.
            SAVE_PRESET = new DigitalInput( SAVE_PRESET__DigitalInput__, this );
            m_DigitalInputList.Add( SAVE_PRESET__DigitalInput__, SAVE_PRESET );
            
            RECALL_PRESET = new DigitalInput( RECALL_PRESET__DigitalInput__, this );
            m_DigitalInputList.Add( RECALL_PRESET__DigitalInput__, RECALL_PRESET );
            
            CLEAR_PRESET = new DigitalInput( CLEAR_PRESET__DigitalInput__, this );
            m_DigitalInputList.Add( CLEAR_PRESET__DigitalInput__, CLEAR_PRESET );
            
            SYSTEM_POWER = new DigitalInput( SYSTEM_POWER__DigitalInput__, this );
            m_DigitalInputList.Add( SYSTEM_POWER__DigitalInput__, SYSTEM_POWER );
            
            SYSTEM_BEEP = new DigitalInput( SYSTEM_BEEP__DigitalInput__, this );
            m_DigitalInputList.Add( SYSTEM_BEEP__DigitalInput__, SYSTEM_BEEP );
            
            SYSTEM_REBOOT = new DigitalInput( SYSTEM_REBOOT__DigitalInput__, this );
            m_DigitalInputList.Add( SYSTEM_REBOOT__DigitalInput__, SYSTEM_REBOOT );
            
            SYSTEM_STATUS = new DigitalInput( SYSTEM_STATUS__DigitalInput__, this );
            m_DigitalInputList.Add( SYSTEM_STATUS__DigitalInput__, SYSTEM_STATUS );
            
            COAXIAL_VOLUME_UP = new InOutArray<DigitalInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                // The first argument is the element's own index and the second the array's base.
                // Element 8 of COAXIAL_VOLUME_UP, for example, gets 7 + 7 = 14.
                COAXIAL_VOLUME_UP[i+1] = new DigitalInput( COAXIAL_VOLUME_UP__DigitalInput__ + i, COAXIAL_VOLUME_UP__DigitalInput__, this );
                m_DigitalInputList.Add( COAXIAL_VOLUME_UP__DigitalInput__ + i, COAXIAL_VOLUME_UP[i+1] );
            }
            
            COAXIAL_VOLUME_MUTE = new InOutArray<DigitalInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                COAXIAL_VOLUME_MUTE[i+1] = new DigitalInput( COAXIAL_VOLUME_MUTE__DigitalInput__ + i, COAXIAL_VOLUME_MUTE__DigitalInput__, this );
                m_DigitalInputList.Add( COAXIAL_VOLUME_MUTE__DigitalInput__ + i, COAXIAL_VOLUME_MUTE[i+1] );
            }
            
            COAXIAL_VOLUME_DOWN = new InOutArray<DigitalInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                COAXIAL_VOLUME_DOWN[i+1] = new DigitalInput( COAXIAL_VOLUME_DOWN__DigitalInput__ + i, COAXIAL_VOLUME_DOWN__DigitalInput__, this );
                m_DigitalInputList.Add( COAXIAL_VOLUME_DOWN__DigitalInput__ + i, COAXIAL_VOLUME_DOWN[i+1] );
            }
            
            FB_SYSTEM_POWER = new DigitalOutput( FB_SYSTEM_POWER__DigitalOutput__, this );
            m_DigitalOutputList.Add( FB_SYSTEM_POWER__DigitalOutput__, FB_SYSTEM_POWER );
            
            FB_SYSTEM_BEEP = new DigitalOutput( FB_SYSTEM_BEEP__DigitalOutput__, this );
            m_DigitalOutputList.Add( FB_SYSTEM_BEEP__DigitalOutput__, FB_SYSTEM_BEEP );
            
            FB_COAXIAL_VOLUME_MUTE = new InOutArray<DigitalOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                // Output elements are created with only their own index, with no base argument.
                FB_COAXIAL_VOLUME_MUTE[i+1] = new DigitalOutput( FB_COAXIAL_VOLUME_MUTE__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( FB_COAXIAL_VOLUME_MUTE__DigitalOutput__ + i, FB_COAXIAL_VOLUME_MUTE[i+1] );
            }
            
            FB_HDMI_INPUT_STATE = new InOutArray<DigitalOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                FB_HDMI_INPUT_STATE[i+1] = new DigitalOutput( FB_HDMI_INPUT_STATE__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( FB_HDMI_INPUT_STATE__DigitalOutput__ + i, FB_HDMI_INPUT_STATE[i+1] );
            }
            
            FB_HDMI_OUTPUT_STATE = new InOutArray<DigitalOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                FB_HDMI_OUTPUT_STATE[i+1] = new DigitalOutput( FB_HDMI_OUTPUT_STATE__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( FB_HDMI_OUTPUT_STATE__DigitalOutput__ + i, FB_HDMI_OUTPUT_STATE[i+1] );
            }
            
            FB_HDBT_OUTPUT_STATE = new InOutArray<DigitalOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                FB_HDBT_OUTPUT_STATE[i+1] = new DigitalOutput( FB_HDBT_OUTPUT_STATE__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( FB_HDBT_OUTPUT_STATE__DigitalOutput__ + i, FB_HDBT_OUTPUT_STATE[i+1] );
            }
            
            // Analog input 0; the analog arrays below start at index 2.
            PRESET_SELECTED = new AnalogInput( PRESET_SELECTED__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRESET_SELECTED__AnalogSerialInput__, PRESET_SELECTED );
            
            HDMI_HDBT_AUDIO_SWITCH = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                HDMI_HDBT_AUDIO_SWITCH[i+1] = new AnalogInput( HDMI_HDBT_AUDIO_SWITCH__AnalogSerialInput__ + i, HDMI_HDBT_AUDIO_SWITCH__AnalogSerialInput__, this );
                m_AnalogInputList.Add( HDMI_HDBT_AUDIO_SWITCH__AnalogSerialInput__ + i, HDMI_HDBT_AUDIO_SWITCH[i+1] );
            }
            
            COAXIAL_AUDIO_SWITCH = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                COAXIAL_AUDIO_SWITCH[i+1] = new AnalogInput( COAXIAL_AUDIO_SWITCH__AnalogSerialInput__ + i, COAXIAL_AUDIO_SWITCH__AnalogSerialInput__, this );
                m_AnalogInputList.Add( COAXIAL_AUDIO_SWITCH__AnalogSerialInput__ + i, COAXIAL_AUDIO_SWITCH[i+1] );
            }
            
            SLIDER_VOLUME_SET = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                SLIDER_VOLUME_SET[i+1] = new AnalogInput( SLIDER_VOLUME_SET__AnalogSerialInput__ + i, SLIDER_VOLUME_SET__AnalogSerialInput__, this );
                m_AnalogInputList.Add( SLIDER_VOLUME_SET__AnalogSerialInput__ + i, SLIDER_VOLUME_SET[i+1] );
            }
            
            HDMI_SIGNALSOURCE_SWITCH = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                HDMI_SIGNALSOURCE_SWITCH[i+1] = new AnalogInput( HDMI_SIGNALSOURCE_SWITCH__AnalogSerialInput__ + i, HDMI_SIGNALSOURCE_SWITCH__AnalogSerialInput__, this );
                m_AnalogInputList.Add( HDMI_SIGNALSOURCE_SWITCH__AnalogSerialInput__ + i, HDMI_SIGNALSOURCE_SWITCH[i+1] );
            }
            
            HDMI_OUTPUT_ARC = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                HDMI_OUTPUT_ARC[i+1] = new AnalogInput( HDMI_OUTPUT_ARC__AnalogSerialInput__ + i, HDMI_OUTPUT_ARC__AnalogSerialInput__, this );
                m_AnalogInputList.Add( HDMI_OUTPUT_ARC__AnalogSerialInput__ + i, HDMI_OUTPUT_ARC[i+1] );
            }
            
            HDMI_OUTPUT_STREAM = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                HDMI_OUTPUT_STREAM[i+1] = new AnalogInput( HDMI_OUTPUT_STREAM__AnalogSerialInput__ + i, HDMI_OUTPUT_STREAM__AnalogSerialInput__, this );
                m_AnalogInputList.Add( HDMI_OUTPUT_STREAM__AnalogSerialInput__ + i, HDMI_OUTPUT_STREAM[i+1] );
            }
            
            HDMI_OUTPUT_SCALER = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                HDMI_OUTPUT_SCALER[i+1] = new AnalogInput( HDMI_OUTPUT_SCALER__AnalogSerialInput__ + i, HDMI_OUTPUT_SCALER__AnalogSerialInput__, this );
                m_AnalogInputList.Add( HDMI_OUTPUT_SCALER__AnalogSerialInput__ + i, HDMI_OUTPUT_SCALER[i+1] );
            }
            
            HDBT_OUTPUT_ARC = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                HDBT_OUTPUT_ARC[i+1] = new AnalogInput( HDBT_OUTPUT_ARC__AnalogSerialInput__ + i, HDBT_OUTPUT_ARC__AnalogSerialInput__, this );
                m_AnalogInputList.Add( HDBT_OUTPUT_ARC__AnalogSerialInput__ + i, HDBT_OUTPUT_ARC[i+1] );
            }
            
            HDBT_OUTPUT_STREAM = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                HDBT_OUTPUT_STREAM[i+1] = new AnalogInput( HDBT_OUTPUT_STREAM__AnalogSerialInput__ + i, HDBT_OUTPUT_STREAM__AnalogSerialInput__, this );
                m_AnalogInputList.Add( HDBT_OUTPUT_STREAM__AnalogSerialInput__ + i, HDBT_OUTPUT_STREAM[i+1] );
            }
            
            HDBT_OUTPUT_SCALER = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                HDBT_OUTPUT_SCALER[i+1] = new AnalogInput( HDBT_OUTPUT_SCALER__AnalogSerialInput__ + i, HDBT_OUTPUT_SCALER__AnalogSerialInput__, this );
                m_AnalogInputList.Add( HDBT_OUTPUT_SCALER__AnalogSerialInput__ + i, HDBT_OUTPUT_SCALER[i+1] );
            }
            
            // Analog output arrays start at index 1, after DATA_TX at string output 0.
            FB_HDMI_HDBT_AUDIO_SWITCH = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                FB_HDMI_HDBT_AUDIO_SWITCH[i+1] = new AnalogOutput( FB_HDMI_HDBT_AUDIO_SWITCH__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( FB_HDMI_HDBT_AUDIO_SWITCH__AnalogSerialOutput__ + i, FB_HDMI_HDBT_AUDIO_SWITCH[i+1] );
            }
            
            FB_COAXIAL_AUDIO_SWITCH = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                FB_COAXIAL_AUDIO_SWITCH[i+1] = new AnalogOutput( FB_COAXIAL_AUDIO_SWITCH__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( FB_COAXIAL_AUDIO_SWITCH__AnalogSerialOutput__ + i, FB_COAXIAL_AUDIO_SWITCH[i+1] );
            }
            
            FB_SLIDER_VOLUME_SET = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                FB_SLIDER_VOLUME_SET[i+1] = new AnalogOutput( FB_SLIDER_VOLUME_SET__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( FB_SLIDER_VOLUME_SET__AnalogSerialOutput__ + i, FB_SLIDER_VOLUME_SET[i+1] );
            }
            
            FB_HDMI_SIGNALSOURCE_SWITCH = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                FB_HDMI_SIGNALSOURCE_SWITCH[i+1] = new AnalogOutput( FB_HDMI_SIGNALSOURCE_SWITCH__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( FB_HDMI_SIGNALSOURCE_SWITCH__AnalogSerialOutput__ + i, FB_HDMI_SIGNALSOURCE_SWITCH[i+1] );
            }
            
            FB_HDMI_OUTPUT_ARC = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                FB_HDMI_OUTPUT_ARC[i+1] = new AnalogOutput( FB_HDMI_OUTPUT_ARC__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( FB_HDMI_OUTPUT_ARC__AnalogSerialOutput__ + i, FB_HDMI_OUTPUT_ARC[i+1] );
            }
            
            FB_HDMI_OUTPUT_STREAM = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                FB_HDMI_OUTPUT_STREAM[i+1] = new AnalogOutput( FB_HDMI_OUTPUT_STREAM__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( FB_HDMI_OUTPUT_STREAM__AnalogSerialOutput__ + i, FB_HDMI_OUTPUT_STREAM[i+1] );
            }
            
            FB_HDMI_OUTPUT_SCALER = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                FB_HDMI_OUTPUT_SCALER[i+1] = new AnalogOutput( FB_HDMI_OUTPUT_SCALER__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( FB_HDMI_OUTPUT_SCALER__AnalogSerialOutput__ + i, FB_HDMI_OUTPUT_SCALER[i+1] );
            }
            
            FB_HDBT_OUTPUT_ARC = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                FB_HDBT_OUTPUT_ARC[i+1] = new AnalogOutput( FB_HDBT_OUTPUT_ARC__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( FB_HDBT_OUTPUT_ARC__AnalogSerialOutput__ + i, FB_HDBT_OUTPUT_ARC[i+1] );
            }
            
            FB_HDBT_OUTPUT_STREAM = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                FB_HDBT_OUTPUT_STREAM[i+1] = new AnalogOutput( FB_HDBT_OUTPUT_STREAM__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( FB_HDBT_OUTPUT_STREAM__AnalogSerialOutput__ + i, FB_HDBT_OUTPUT_STREAM[i+1] );
            }
            
            FB_HDBT_OUTPUT_SCALER = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                FB_HDBT_OUTPUT_SCALER[i+1] = new AnalogOutput( FB_HDBT_OUTPUT_SCALER__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( FB_HDBT_OUTPUT_SCALER__AnalogSerialOutput__ + i, FB_HDBT_OUTPUT_SCALER[i+1] );
            }
            
            // DATA_TX is string output 0, the module's only serial output.
            DATA_TX = new StringOutput( DATA_TX__AnalogSerialOutput__, this );
            m_StringOutputList.Add( DATA_TX__AnalogSerialOutput__, DATA_TX );
            
            // Capacity of 1000 characters for reply text not yet parsed.
            DATA_RX = new BufferInput( DATA_RX__AnalogSerialInput__, 1000, this );
            m_StringInputList.Add( DATA_RX__AnalogSerialInput__, DATA_RX );
            
            // Bound once; every CreateWait on a push reuses the same delegate.
            __SPLS_TMPVAR__WAITLABEL_2___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_2___CallbackFn );
            __SPLS_TMPVAR__WAITLABEL_3___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_3___CallbackFn );
            
            // Handlers are attached after every signal exists; the false argument is the same for
            // every binding in this module.
            SAVE_PRESET.OnDigitalPush.Add( new InputChangeHandlerWrapper( SAVE_PRESET_OnPush_0, false ) );
            RECALL_PRESET.OnDigitalPush.Add( new InputChangeHandlerWrapper( RECALL_PRESET_OnPush_1, false ) );
            CLEAR_PRESET.OnDigitalPush.Add( new InputChangeHandlerWrapper( CLEAR_PRESET_OnPush_2, false ) );
            SYSTEM_POWER.OnDigitalPush.Add( new InputChangeHandlerWrapper( SYSTEM_POWER_OnPush_3, false ) );
            SYSTEM_BEEP.OnDigitalPush.Add( new InputChangeHandlerWrapper( SYSTEM_BEEP_OnPush_4, false ) );
            SYSTEM_REBOOT.OnDigitalPush.Add( new InputChangeHandlerWrapper( SYSTEM_REBOOT_OnPush_5, false ) );
            SYSTEM_STATUS.OnDigitalPush.Add( new InputChangeHandlerWrapper( SYSTEM_STATUS_OnPush_6, false ) );
            // Each array element gets its own wrapper around one shared handler method, which
            // finds the element through GetLastModifiedArrayIndex.
            for( uint i = 0; i < 8; i++ )
                COAXIAL_VOLUME_UP[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( COAXIAL_VOLUME_UP_OnPush_7, false ) );
                
            for( uint i = 0; i < 8; i++ )
                COAXIAL_VOLUME_MUTE[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( COAXIAL_VOLUME_MUTE_OnPush_8, false ) );
                
            for( uint i = 0; i < 8; i++ )
                COAXIAL_VOLUME_DOWN[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( COAXIAL_VOLUME_DOWN_OnPush_9, false ) );
                
            // Only up and down get release handlers; mute has none.
            for( uint i = 0; i < 8; i++ )
                COAXIAL_VOLUME_UP[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( COAXIAL_VOLUME_UP_OnRelease_10, false ) );
                
            for( uint i = 0; i < 8; i++ )
                COAXIAL_VOLUME_DOWN[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( COAXIAL_VOLUME_DOWN_OnRelease_11, false ) );
                
            // Analog inputs trigger on each value change, so setting an input to the value it
            // already holds does not resend the command.
            for( uint i = 0; i < 8; i++ )
                HDMI_SIGNALSOURCE_SWITCH[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( HDMI_SIGNALSOURCE_SWITCH_OnChange_12, false ) );
                
            for( uint i = 0; i < 8; i++ )
                HDMI_OUTPUT_ARC[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( HDMI_OUTPUT_ARC_OnChange_13, false ) );
                
            for( uint i = 0; i < 8; i++ )
                HDMI_OUTPUT_STREAM[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( HDMI_OUTPUT_STREAM_OnChange_14, false ) );
                
            for( uint i = 0; i < 8; i++ )
                HDMI_OUTPUT_SCALER[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( HDMI_OUTPUT_SCALER_OnChange_15, false ) );
                
            for( uint i = 0; i < 8; i++ )
                HDBT_OUTPUT_ARC[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( HDBT_OUTPUT_ARC_OnChange_16, false ) );
                
            for( uint i = 0; i < 8; i++ )
                HDBT_OUTPUT_STREAM[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( HDBT_OUTPUT_STREAM_OnChange_17, false ) );
                
            for( uint i = 0; i < 8; i++ )
                HDBT_OUTPUT_SCALER[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( HDBT_OUTPUT_SCALER_OnChange_18, false ) );
                
            for( uint i = 0; i < 8; i++ )
                HDMI_HDBT_AUDIO_SWITCH[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( HDMI_HDBT_AUDIO_SWITCH_OnChange_19, false ) );
                
            for( uint i = 0; i < 8; i++ )
                COAXIAL_AUDIO_SWITCH[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( COAXIAL_AUDIO_SWITCH_OnChange_20, false ) );
                
            // Slider changes format their own vol command rather than going through SEND_COMMAND.
            for( uint i = 0; i < 8; i++ )
                SLIDER_VOLUME_SET[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SLIDER_VOLUME_SET_OnChange_21, false ) );
                
            // Reply parsing runs on every change of the receive buffer.
            DATA_RX.OnSerialChange.Add( new InputChangeHandlerWrapper( DATA_RX_OnChange_22, false ) );
            
            // Builds the NVRAM attribute list before the structure, which has no members, is
            // exposed through NVRAM.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
        }
        
        /// <summary>
        /// No additional setup in this stage.
        /// </summary>
        public override void LogosSimplSharpInitialize()
        {
            
            
        }
        
        /// <summary>
        /// Passes the instance name, reference id and string encoding to the base; the signals are
        /// created later in LogosSplusInitialize.
        /// </summary>
        public UserModuleClass_HDMI_MATRIX_8X8_SWITCH_DORRAREL ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        /// <summary>
        /// Returns 1 for null and 0 otherwise, matching the int truth values used throughout this
        /// class.
        /// </summary>
        public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        
        
    }
    
}
