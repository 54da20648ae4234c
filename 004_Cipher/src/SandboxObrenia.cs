/*
 * Builds a numOfGridX by numOfGridY floor of quads carrying AStarGrid components and hands the
 * array to the AStar component. Tapping toggles walls, and swiping pans the camera. Each frame a
 * ray from the viewport centre picks the cell under the camera. When that cell changes to a
 * non-wall cell, it turns red, a path is searched from the cell below the constructor object, and
 * route cells turn yellow. The constructor then steps along aStar.pathes once every moveTime
 * seconds. Gesture handlers are attached in OnEnable and removed in OnDisable.
 */
using UnityEngine;

/// <summary>
/// AStarサンプル
/// </summary>
public class SandboxObrenia : MonoBehaviour {
	public GameObject  constructor;
	public AStar       aStar;

	/// <summary>メインカメラ</summary>
	private Camera mainCamera;

	public float pixel2WorldCoordRatio = 0.01f;

	/// <summary>グリッドのX方向のサイズ</summary>
	public int numOfGridX = 50;
	
	/// <summary>グリッドのY方向のサイズ</summary>
	public int numOfGridY = 50;
	
	/// <summary>グリッドの配列</summary>
	private AStarGrid[, ] grids;

	/// <summary>目的地のグリッド</summary>
	private AStarGrid target;

	/// <summary>カメラの目標座標</summary>
	private Vector3 cameraTargetPos;
	
	/// <summary>
	/// pathIdx is the waypoint currently being walked to, and pathTime counts seconds since the
	/// last step began.
	/// </summary>
	private Vector3[] pathes;
	public float moveTime= 0.5f;
	private int pathIdx = 0;
	private float pathTime = 0f;
	private float dir = 0f;

	void OnEnable() {
		Gesture.onShortTapE+= OnShortTap;
		Gesture.onSwipingE += OnSwiping;
	}

	void OnDisable() {
		Gesture.onShortTapE-= OnShortTap;
		Gesture.onSwipingE -= OnSwiping;
	}
	
	void Start () {
		// カメラを取得する
		mainCamera = GameObject.Find ("Main Camera").GetComponent<Camera> ();
		// カメラ座標をクラス全域から呼び出せるように保存する
		cameraTargetPos = mainCamera.transform.localPosition;

		// グリッドの配列を作成する
		this.grids = new AStarGrid[this.numOfGridY, this.numOfGridX];

		// Yの行数分だけ
		for (int i = 0; i < this.numOfGridY; i++) {
			// Xの列数分だけ
			for (int j = 0; j < this.numOfGridX; j++) {
				// Quadを生成
				GameObject cube = GameObject.CreatePrimitive (PrimitiveType.Quad);
				// Integer division centres the grid on the origin: with 50 columns, j = 0 gives x
				// = -25 and j = 49 gives x = 24. The 90 degree turn about X lays each quad flat on
				// the XZ plane.
				cube.transform.localPosition = new Vector3 (j - this.numOfGridX/2, 0, i - this.numOfGridY/2);
				cube.transform.localRotation = Quaternion.AngleAxis(90, Vector3.right);

				// 色を白に設定
				cube.renderer.material = new Material(Shader.Find("Diffuse"));
				cube.renderer.material.color = Color.white;
				
				// Colliderを設定
				cube.AddComponent<BoxCollider>();

				AStarGrid grid = cube.AddComponent<AStarGrid>();
				
				grid.x = j;
				grid.y = i;
				grid.wall = false;

				// The array is indexed [row, column], matching grid.y = i and grid.x = j.
				this.grids[i, j] = grid;
			}
		}

		aStar.numOfGridX = numOfGridX;
		aStar.numOfGridY = numOfGridY;
		// AStar receives the same array reference, so wall toggles made here are seen by the next
		// search.
		aStar.grids = grids;
	}
	
	void Update () {
		// 画面中央からRayを生成
		Ray ray = mainCamera.ViewportPointToRay(new Vector3(0.5f,0.5f,0));

			RaycastHit hit;
			
			// Rayが当たったオブジェクトの情報を格納
			if(Physics.Raycast(ray, out hit, 30)) {
				
				AStarGrid grid = hit.collider.gameObject.GetComponent<AStarGrid>();

				// 違うマスが目標地点になった時、現在のゴールを初期化し、
				// 新しいゴールをセットし直す
				if (grid != this.target) {
					

					// The previous target is repainted by its wall state before a new target is
					// chosen.
					if (this.target != null) {
						this.target.renderer.material.color = this.target.wall == true ? Color.black : Color.white;
					}

					if(grid!=null && !grid.wall)
					{
						// 目標地点のマスの色を変更する
						grid.renderer.material.color = Color.red;
						
						this.target = grid;
						// Every other cell is repainted so the yellow of an earlier route is
						// cleared.
						for (int i = 0; i < this.numOfGridY; i++) {
							for (int j = 0; j < this.numOfGridX; j++) {
								// 目標地点ではない場合
								if (target != this.grids[i, j]) {
									// 色を白に戻す
									this.grids[i, j].renderer.material.color = this.grids[i, j].wall == true ? Color.black : Color.white;
								}
							}
						}
						
						// 目標地点が存在していれば
						if (this.target != null) {
							// 経路情報を初期化する
							aStar.ClearPathfindingInfo();
							
							// スタート位置をセット
							Point start = null;
							Point goal = new Point(target.x, target.y);
							AStarGrid startGrid = null;
							// The start cell is whatever AStarGrid lies within 100 units straight
							// below the constructor; if none is hit, start stays null and no
							// search runs.
							Ray startRay = new Ray(constructor.transform.position, Vector3.down);
							RaycastHit startHit;
							if (Physics.Raycast(startRay, out startHit, 100)) {		
								
								AStarGrid g = startHit.collider.GetComponent<AStarGrid>();
								if (g != null) {
									start = new Point (g.x, g.y);
								}
								
							}

							if (start != null && goal != null) {
								// 経路探索を実行
								aStar.FindPath(start, goal);
								
								// 経路に従ってマスの色を変更する
								for (int i = 0; i < this.numOfGridY; i++) {
									for (int j = 0; j < this.numOfGridX; j++) {
										// 経路上の場合
										if (this.grids[i, j].route == true) {
											// 色を黄色に
											this.grids[i, j].renderer.material.color = Color.yellow;
										}
									}
								}
								//Walkモーションを流す
								constructor.animation.Play("walk");
								pathes = aStar.pathes;
								pathIdx = 0;
								pathTime = 0;
								// At least two waypoints are needed to move. Each one is lifted by
								// 1 so the constructor walks above the quads.
								if(pathes != null && pathes.Length>1)
								{
									for (int i = 0; i < pathes.Length; i++) {
										pathes[i].y +=1;
									}
									// The first step goes from waypoint 0 to 1 and leaves pathIdx
									// at 1.
									MoveTo(pathes[pathIdx], pathes[++pathIdx]);
								}
							}
						}
					}
				}
			}
		//カメラを移動させる
		iTween.MoveUpdate(mainCamera.gameObject, iTween.Hash("position", cameraTargetPos, "time", 1.0f));
		pathTime+= Time.deltaTime;
		// Every moveTime seconds the next step starts. With 3 waypoints: 0 to 1 at once, 1 to 2
		// after 0.5 s, and at 1.0 s pathIdx is 2 with no next point, so idle plays.
		if (pathes!=null && pathIdx < pathes.Length && pathTime >= moveTime) {
			pathTime = 0;
			if((pathIdx+1) < pathes.Length)
				MoveTo(pathes[pathIdx], pathes[++pathIdx]);
			else
				constructor.animation.Play("idle");
		}
	}

	private void MoveTo (Vector3 from_, Vector3 to_) {
		// 回転量を求める
		Vector3 direction			= to_ - from_;
		// Atan2 gives the angle from +X counterclockwise in XZ; negating it and adding 90 gives
		// Unity's yaw from +Z. A direction of (0,0,1) gives 0, facing +Z, and (1,0,0) gives 90,
		// facing +X.
		float angle = (Mathf.Atan2(direction.z, direction.x) * Mathf.Rad2Deg * -1)+90;
		Quaternion rot	= Quaternion.AngleAxis(angle, Vector3.up);
		
		iTween.RotateTo(constructor.gameObject, iTween.Hash("rotation", rot.eulerAngles, "time", 0.3f, "easetype", iTween.EaseType.linear));
		// The move lasts moveTime, so it ends just as Update starts the next step.
		iTween.MoveTo(constructor.gameObject, iTween.Hash("position", to_, "time", moveTime, "easetype", iTween.EaseType.linear));
	}

	/// <summary>
	/// The tap only flips the wall flag and colour; the route is searched again only when the
	/// viewed target cell changes.
	/// </summary>
	private void OnShortTap(Vector2 pos) {
		// タップの位置を元にしてレイを作る。
		Ray ray = mainCamera.ScreenPointToRay(pos);
				
		// 当たり判定用の情報を格納する。
		RaycastHit hitInfo;
				
		// タップの位置からRayを飛ばして、30距離以内でゲームオブジェクトにヒットしているか?
		if (Physics.Raycast(ray, out hitInfo, 30))
		{
			// ヒットしているならば、グリッドを取得する。
			AStarGrid Cube = hitInfo.collider.gameObject.GetComponent<AStarGrid>();
					
			if(Cube!=null)
			{
				if(Cube.wall)
				{
					Cube.renderer.material.color = Color.white;
					Cube.wall = false;
				}
				else
				{
					Cube.renderer.material.color = Color.black;
					Cube.wall = true;
				}
			}
		}
	}
	
	private void OnSwiping(SwipeInfo sw) {
		Vector2 d = sw.endPoint - sw.startPoint;
		// Pixel deltas become world units: a 200 pixel swipe moves the target 2 units. Screen y
		// maps to world z, and Update eases the camera toward this target.
		cameraTargetPos.x += d.x * this.pixel2WorldCoordRatio;
		cameraTargetPos.z += d.y * this.pixel2WorldCoordRatio;
	}

	void OnGUI() {
		GUILayout.BeginVertical();
		GUILayout.Label("白：床（歩ける）");
		GUILayout.Label("黒：壁（歩けない）");
		GUILayout.Label("赤：カメラ視点と床の交錯したグリッド");
		GUILayout.Label("黄：赤までの道");
		GUILayout.Space(15);
		GUILayout.Label("タップで床・壁の切り替え");
		GUILayout.Label("スワイプでカメラ移動");
		GUILayout.EndVertical();
	}
}
