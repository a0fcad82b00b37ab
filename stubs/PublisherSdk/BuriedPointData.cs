// Stand-in for the publisher's analytics record sent with a login report.
public class BuriedPointData{
    public string period;
    public string officesize;
    public string sum_gamesl;
    public string max_gamesx;
    public string gametype;
    public string gamecontent;
    public string gamepoint;
    public string zhuji;
    public string gcs;
    public string joblevel;
    public string points_every;
}
