/// <summary>The mission step of the spot an NPC brings food to; the NPC completes it once the food is handed over.</summary>
public class FoodPositionNode : MissionNode
{
}
