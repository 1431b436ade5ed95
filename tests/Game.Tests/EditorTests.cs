/*
 * Each test starts the host's "Editor" scene and drives its tools. GameHost.Execute sets a field
 * with a "set object Component.field value" line, GameHost.Menu(object, command) runs a command on
 * a named object, and Engine.Run advances the frames. Objects are looked up by name after each
 * step, so an assertion sees whatever object holds that name once the commands have run, including
 * renamed or destroyed ones.
 */
using System.Linq;
using FluffyUnderware.Curvy;
using JointItems;
using UnityEngine;
using Xunit;

// The editor tools, run as [ContextMenu] commands on the host's editor scene.
public class EditorTests : GameTest
{
    /// <summary>
    /// The lookup by name runs on every call, so it reflects any renaming or destruction done by
    /// the previous command.
    /// </summary>
    static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    [Fact]
    public void SplinesWhoseEndsMeetAreJoinedTheNearestPointIsFoundAndAFenceFollowsItsSpline()
    {
        GameHost.Start("Editor");
        GameHost.Execute("set RoadA CurvySplineCustom.paintedPosition 8,0,1");
        // The nearest-point check runs before the join below, so it works on RoadA's control
        // points as they stand in the scene.
        GameHost.Menu("RoadA", "CheckNearestPoint");
        Assert.Equal("CP0001", Get<CurvySplineCustom>("RoadA").nearstPoint.name);

        var connector = Get<CurvySplineConnector>("Roads");
        // RoadC is made far from the other roads, so its ends meet none of theirs and it must stay
        // a separate spline after the join.
        var far = new GameObject("RoadC").AddComponent<CurvySpline>();
        far.Add(new Vector3(100, 0, 0), new Vector3(110, 0, 0));
        connector.sourceSplineList.Add(far);
        GameHost.Menu("Roads", "ConnectCurvySplines");

        // RoadB has been merged into RoadA and destroyed, while RoadC stays in the list unchanged.
        // RoadA ends with four control points, the last at (30,0,5).
        Assert.Equal(new[] { "RoadA", "RoadC" }, connector.sourceSplineList.Select(s => s.name));
        Assert.Null(GameObject.Find("RoadB"));
        Assert.Equal(new[] { Vector3.zero, new Vector3(10, 0, 0), new Vector3(20, 0, 0), new Vector3(30, 0, 5) },
            connector.sourceSplineList[0].ControlPoints.Select(p => p.Position));

        GameHost.Menu("Fence", "UpdateMesh");
        Mesh mesh = Get<MeshFilter>("Fence").sharedMesh;
        Vector3[] v = mesh.vertices, line = Get<CurvySpline>("Fence").ControlPoints.Select(p => p.LocalPosition).ToArray();
        // The fence has two vertices per control point: one on the spline and one a unit above it.
        // Three points give 6 vertices. The two spans between them make two quads of 2 triangles
        // each, and 4 triangles of 3 indices give 12.
        Assert.Equal(6, v.Length);
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(line[i], v[2 * i]);
            Assert.Equal(line[i] + Vector3.up, v[2 * i + 1]);
        }
        Assert.Equal(12, mesh.triangles.Length);
        // The collider must hold the same mesh instance as the filter, not a copy.
        Assert.Same(mesh, Get<MeshCollider>("Fence").sharedMesh);

        // Rebuilt every frame, the fence keeps one mesh: the one before is destroyed.
        GameHost.Execute("set Fence CurvySplineFenceMaker.autoRefresh true");
        Engine.Run(0.1f);
        Mesh rebuilt = Get<MeshFilter>("Fence").sharedMesh;
        // The comparison mesh == null relies on UnityEngine.Object's equality, which treats a
        // destroyed object as null even though the reference held here is not null.
        Assert.True(mesh == null && rebuilt != null && rebuilt.vertexCount == 6);
        Assert.Same(rebuilt, Get<MeshCollider>("Fence").sharedMesh);
    }

    [Fact]
    public void SelectingByTypeReplacesMaterialsAndCountsTriangles()
    {
        GameHost.Start("Editor");
        GameHost.Menu("Props", "SearchType");
        Assert.Equal(new[] { "Box1", "Box2" }, Get<GameObjectSelector>("Props").results.Select(c => c.name));

        GameHost.Menu("Props", "Replace");
        Assert.All(new[] { "Box1", "Box2" }, b => Assert.Equal("New", Get<MeshRenderer>(b).sharedMaterials[0].name));

        GameHost.Menu("Props", "CountTriangle");
        // The first count leaves an object named "Props:24", and the second call is aimed at that
        // name. After counting again, the same name must still be found.
        GameHost.Menu("Props:24", "CountTriangle");
        Assert.NotNull(GameObject.Find("Props:24"));

        // A type in a nested namespace is named by its own name, which may be one of the asset types.
        Assert.Equal("t:Scene ", GameObjectSelector.GetFilterStr(typeof(UnityEngine.SceneManagement.Scene)));
        Assert.Equal("t:Image ", GameObjectSelector.GetFilterStr(typeof(UnityEngine.UI.Image)));
    }

    [Fact]
    public void TransformToolsAdjustUndoSnapAndCopyPoses()
    {
        GameHost.Start("Editor");
        GameHost.Menu("Crate", "Adjust");
        // Adjust moves the crate to z -5, and UndoLastAdjust must return it to z -10.
        Assert.Equal(new Vector3(0, 0, -5), GameObject.Find("Crate").transform.position);
        GameHost.Menu("Crate", "UndoLastAdjust");
        Assert.Equal(new Vector3(0, 0, -10), GameObject.Find("Crate").transform.position);

        GameHost.Menu("Tree", "SetTOGround");
        // The precision argument rounds both values to 3 decimals before comparing, so small float
        // error in the ground height is allowed.
        Assert.Equal(0.05f, GameObject.Find("Tree").transform.position.y, 3);

        GameHost.Menu("Rig", "Map");
        Transform hand = GameObject.Find("Rig").transform.Find("Hand");
        Assert.Equal(new Vector3(0.5f, 2, 0), hand.localPosition);
        Assert.Equal(90, hand.localEulerAngles.y, 2);

        GameHost.Menu("IKPose", "getposs");
        Transform left = GameObject.Find("lefthand").transform;
        left.localPosition = Vector3.zero;
        // getposs stored the pose before lefthand was zeroed, so setPoss must bring it back to
        // (-1,1,0) from that stored copy.
        GameHost.Menu("IKPose", "setPoss");
        Assert.Equal(new Vector3(-1, 1, 0), left.localPosition);
    }

    [Fact]
    public void ARandomRoadMapHasItsCountsAndAPloughFieldSavesAndLoadsBack()
    {
        GameHost.Start("Editor");
        GameHost.Menu("RoadMap", "CreatMap");
        var creator = Get<RoadMapCreator>("RoadMap");
        // The first and last entries of loadmap are dropped before counting difficulties. With a
        // loadmap of 8, entries 1 to 6 are counted, which matches the 3 + 2 + 1 expected.
        Map[] tiles = creator.loadmap.Skip(1).Take(creator.loadmap.Count - 2).ToArray();
        Assert.Equal((3, 2, 1), (tiles.Count(t => t.easy), tiles.Count(t => t.medium), tiles.Count(t => t.hard)));
        Assert.Equal(78, creator.BestTime);
        // Each consecutive pair of grid indices must differ by exactly length 1. This rules out
        // diagonal steps, jumps and a cell repeated in a row.
        for (int i = 1; i < creator.mapIndex.Count; i++)
            Assert.Equal(1, (creator.mapIndex[i] - creator.mapIndex[i - 1]).magnitude);

        GameHost.Menu("Field", "SaveLevelMission");
        Assert.Equal(new[] { "Corn", "Wheat", "Corn" }, Get<PlantationLevelMap>("Field").levelDatas.Select(d => d.prefabName));
        var farm = Get<PlantationLevelMission>("Farm");
        GameHost.Menu("Farm", "LoadLevelMission");
        // Loading twice must still give three missions under a single parent, so a second load
        // replaces the first instead of adding to it.
        GameHost.Menu("Farm", "LoadLevelMission");
        Assert.Equal(new[] { "Corn(Clone)", "Wheat(Clone)", "Corn(Clone)" }, farm.missions.Select(m => m.name));
        for (int i = 0; i < 3; i++)
            Assert.Equal(new Vector3(i * 4, 0, i), farm.missions[i].transform.localPosition);
        Assert.Single(farm.missionParents);
        GameHost.Menu("Farm", "ClearLevelMission");
        Assert.Empty(farm.missions);
        // Clearing must both empty the list and destroy the scene object named "MissionMap:0".
        Assert.Null(GameObject.Find("MissionMap:0"));
    }

    [Fact]
    public void AJointMovesToItsPercentAndASequenceRunsInOrderWithItsParallelAction()
    {
        GameHost.Start("Editor");
        GameHost.Execute("set Crane JointItemTargetPercentControl.targetPercentValue 50");
        Engine.Run(1.5f);
        // The test expects a 50 percent target to settle at local y 1 within 1.5 seconds. Once
        // there, actionDirection is back to 0.
        Assert.Equal(1, GameObject.Find("Arm").transform.localPosition.y, 2);
        Assert.Equal(0, Get<MoveLocalItem>("Arm").actionDirection);

        var sequence = Get<JointItemSequenceAction>("Sequence");
        int finished = 0;
        // The listener is added before the sequence begins, so the count shows how many times
        // finishEvent fired over the whole run.
        sequence.finishEvent.AddListener(() => finished++);
        GameHost.Menu("Sequence", "BeginSequenceAction");
        Engine.Run(1);
        Transform a = GameObject.Find("LiftA").transform, b = GameObject.Find("LiftB").transform;
        Assert.InRange(a.localPosition.y, 0.5f, 1.5f);
        // Hook runs in parallel with LiftA's step, so the two are expected at exactly the same
        // height. LiftB, the next step, has not moved yet.
        Assert.Equal(a.localPosition.y, GameObject.Find("Hook").transform.localPosition.y);
        Assert.Equal(0, b.localPosition.y);
        Engine.Run(2);
        // At 3 seconds the first step has finished at 2, and LiftB is partway through its own
        // step.
        Assert.Equal(2, a.localPosition.y);
        Assert.InRange(b.localPosition.y, 0.5f, 1.5f);
        Assert.Equal(0, finished);
        Engine.Run(2);
        Assert.Equal(2, b.localPosition.y);
        // At 5 seconds the last step has ended, finishEvent has fired exactly once and the
        // sequence is no longer running.
        Assert.Equal(1, finished);
        Assert.False(sequence.inSequenceActionState);
    }

    [Fact]
    public void AReversedSequenceRunsItsStepsBackwardWithItsParallelActionBesideTheSameStep()
    {
        GameHost.Start("Editor");
        GameHost.Menu("Sequence", "ReverseSequence");
        GameHost.Menu("Sequence", "BeginSequenceAction");
        Engine.Run(1);
        Transform a = GameObject.Find("LiftA").transform, b = GameObject.Find("LiftB").transform, hook = GameObject.Find("Hook").transform;
        // Reversed, LiftB's step runs first, while LiftA and the Hook that runs beside it both
        // wait at 0.
        Assert.InRange(b.localPosition.y, 0.5f, 1.5f);
        Assert.Equal(0, a.localPosition.y);
        Assert.Equal(0, hook.localPosition.y);
        Engine.Run(4);
        Assert.Equal(2, a.localPosition.y);
        // The parallel Hook stays with LiftA's step when the order is reversed, so both reach 2
        // together.
        Assert.Equal(2, hook.localPosition.y);
        Assert.False(Get<JointItemSequenceAction>("Sequence").inSequenceActionState);
    }
}
