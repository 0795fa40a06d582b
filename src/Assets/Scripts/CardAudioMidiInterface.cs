/*
 * Bridges low-resolution MIDI playback to a gameplay handler. Init registers a play cursor with
 * Music under the given handle and stores the handler, so Init must run before any messages are
 * expected. Each incoming message whose note number (data1) is 0, 1 or 2 becomes a small, medium
 * or large size. Note-on and note-off statuses are forwarded to the handler with this object as
 * the source, and other notes are ignored. The finalizer unregisters the cursor when the object is
 * collected.
 */
using Daldalin.Audio;
using Midi = Daldalin.Audio.Midi;

/// <summary>
/// Receives midi playback events through a registered play cursor. Notes 0, 1 and 2 are
/// mapped to small, medium and large sizes, and their note-on/note-off events are passed
/// on to the handler.
/// </summary>
public class CardAudioMidiInterface : MidiPlayCursorInterface
{
    public interface MidiHandler
    {
        void OnMidi( CardAudioMidiInterface.MidiSize size, bool on, CardAudioMidiInterface source );
    };

    public enum MidiSize
    {
        kSmall,
        kMedium,
        kLarge,

        kNumMidiSizes
    };

    private uint mHandle;
    private DaldalinMidiPlayCursor mPlayCursor;
    private MidiHandler mHandler;

    public CardAudioMidiInterface()
    {
    }

    public void Init( uint handle, MidiHandler handler )
    {
        mHandle = handle;
        mPlayCursor = new DaldalinMidiPlayCursor( this );
        Music.RegisterLowResMidiPlayCursor( mHandle, mPlayCursor );
        mHandler = handler;
    }

    ~CardAudioMidiInterface()
    {
        if ( mPlayCursor != null )
        {
            Music.UnregisterMidiPlayCursor( mHandle, mPlayCursor );
        }
    }

    public uint Handle()
    {
        return mHandle;
    }

    private static MidiSize NoteToMidiSize( int midiNote )
    {
        MidiSize ret;

        switch ( midiNote )
        {
        case 0:
            ret = MidiSize.kSmall;
            break;
        case 1:
            ret = MidiSize.kMedium;
            break;
        case 2:
            ret = MidiSize.kLarge;
            break;
        default:
            // kNumMidiSizes serves as the "no size" result for notes other than 0 to 2.
            ret = MidiSize.kNumMidiSizes;
            break;
        }

        return ret;
    }

    #region MidiPlayCursorInterface implementation
    public void OnMidiMessage( int trackIndex, int tick, uint status, uint data1, uint data2 )
    {
        int midiNote = (int)data1;
        MidiSize size = NoteToMidiSize( midiNote );

        if ( size != MidiSize.kNumMidiSizes )
        {
            // Note-on and note-off are tested separately, each through a Midi helper on the status
            // byte.
            if ( Midi.IsNoteOn( (byte)status ) )
            {
                mHandler.OnMidi( size, true, this );
            }
            if ( Midi.IsNoteOff( (byte)status ) )
            {
                mHandler.OnMidi( size, false, this );
            }
        }
    }

    public void OnText( int trackIndex, int tick, string text, uint type )
    {
    }
    #endregion
};
