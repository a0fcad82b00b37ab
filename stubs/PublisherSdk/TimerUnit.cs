// Stand-in for the publisher framework's timer units.
public enum TimerUnit{
    Minute,
}
