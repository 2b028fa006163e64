using System;

namespace SeeDeR
{
    // What a bookmark needs of the receiver: each setter applies the value when called with the
    // receiver itself as source, and moves the receiver's control to it for any other source.
    public interface TuningInterface
    {
        void setCenterFrequency(object source, UInt32 freq);
        void setTuningFrequency(object source, UInt32 freq);
        EnumDecodeMode getDecodeMode();
        void setDecodeMode(object source, EnumDecodeMode decodeMode);
        void setAX25BitRate(object source, uint ax25BitRate);
        void setAX25Modulation(object source, string ax25Modulation);
    }
}
