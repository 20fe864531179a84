public class QuestItem{
	public int No{ get; set; }
	public int Percentage{ get; set; }
	public string Task{ get; set; }
	public int medal{ get; set; }
}
