/*
 * Holds JavaScript source as C# string constants for a page that runs a three.js scene with a
 * dat.GUI panel, where users attach notes to scene points or to selected text. A double-click in
 * edit mode sets a flag that the per-frame Raycaster_set acts on: it places a marker, calls
 * addnote to create a GUI text entry, and stores the camera pose and progress-bar frame in shared
 * global arrays keyed by note number. Clicking or editing a note later restores that pose through
 * a look-back function. The look-back jumps the animation to the stored frame and starts a 50 ms
 * timer that redraws a leader line. The globals in GuiParametersCode must exist before any of
 * these functions run.
 */
namespace Generate_20221205
{
    /// <summary>
    /// Every member is a const string, so its text is fixed at compile time, and the JavaScript
    /// inside is not checked by the C# compiler: a syntax error only shows up in the browser.
    /// </summary>
    class ConstParameters
    {
        /// <summary>
        /// Called from the render loop with two raycasters. The hover ray is built by hand from the
        /// camera's world position toward currentmouseposition unprojected at depth 0.5. It acts
        /// only when there are at least two hits. On the first such pass SelectIntersectsFlag is 0,
        /// so the marker goes to hit 0 and the flag is set; afterwards the marker sits on hit 1 and
        /// that object becomes the only outline selection. The pick ray runs only after a
        /// double-click and always clears raycaster_flag, so one double-click makes at most one
        /// note. addnote(1) runs before note_number is incremented, so the marker, point and saved
        /// pose share one number.
        /// </summary>
        public const string Raycaster_setFunction = @"
function Raycaster_set(mouse,camera) {
currentmouseraycaster.ray.origin.setFromMatrixPosition(camera.matrixWorld);
currentmouseraycaster.ray.direction.set(currentmousepositionX, currentmousepositionY, 0.5).unproject(camera).sub(currentmouseraycaster.ray.origin).normalize();
var currentmouseintersects = currentmouseraycaster.intersectObjects(scene.children);
if (currentmouseintersects.length > 1) {
if (SelectIntersectsFlag) {
currentmousepoint.geometry.parameters.radius = currentmouseintersects[1].object.geometry.boundingSphere.radius/20; 
currentmousepoint.position.x = currentmouseintersects[1].point.x;
currentmousepoint.position.y = currentmouseintersects[1].point.y;
currentmousepoint.position.z = currentmouseintersects[1].point.z;
scene.add(currentmousepoint);
outlinePass.selectedObjects = [];
outlinePass.selectedObjects.push(currentmouseintersects[1].object);
}
else {
scene.remove(currentmousepoint);
currentmousepoint.position.x = currentmouseintersects[0].point.x;
currentmousepoint.position.y = currentmouseintersects[0].point.y;
currentmousepoint.position.z = currentmouseintersects[0].point.z;
scene.add(currentmousepoint);
SelectIntersectsFlag = 1;
}
}
if (raycaster_flag)
{
raycaster.setFromCamera(mouse, camera);
var intersects = raycaster.intersectObjects(scene.children);
if (intersects.length > 1)
{
addnote(1);
var sphereGeometry = new THREE.SphereGeometry(2, 32, 16);
var sphereMaterial = new THREE.MeshLambertMaterial({ color: 0xff0000 });
window['add_note_point_' + note_number] = new THREE.Mesh(sphereGeometry, sphereMaterial);
window['add_note_point_' + note_number].position.x = intersects[1].point.x;
window['add_note_point_' + note_number].position.y = intersects[1].point.y;
window['add_note_point_' + note_number].position.z = intersects[1].point.z;
scene.add(window['add_note_point_' + note_number]);
intersects_position[note_number - 1] = intersects[1].point;
clearInterval(tst);
tst = setInterval(Note_line_refresh, 50, scene, camera, note_number, 1);
note_number = note_number + 1;
}
raycaster_flag = 0;
}
}";

        /// <summary>
        /// Converts the pointer to normalized device coordinates relative to container, x and y in
        /// -1..1 with y up. For example, the container's centre gives (0,0) and its top-left corner
        /// gives (-1,1). It updates only in edit mode, so the hover ray stays put when edit mode is
        /// off.
        /// </summary>
        public const string onDocumentMouseMoveFunction = @"
function onDocumentMouseMove(event) {
if (panels.EditMode) {
event.preventDefault();
let getBoundingClientRect = container.getBoundingClientRect();
currentmousepositionX = ((event.clientX - getBoundingClientRect.left) / container.offsetWidth) * 2 - 1;
currentmousepositionY = -((event.clientY - getBoundingClientRect.top) / container.offsetHeight) * 2 + 1;
}
}";

        /// <summary>
        /// Same conversion as the mouse-move handler, but it writes into mouse and raises
        /// raycaster_flag. The actual pick waits for the next Raycaster_set call.
        /// </summary>
        public const string onDocumentMouseDblclickFunction = @"
function onDocumentMouseDblclick(event) {
if (panels.EditMode) {
event.preventDefault();
let getBoundingClientRect = container.getBoundingClientRect();
mouse.x = ((event.clientX - getBoundingClientRect.left) / container.offsetWidth) * 2 - 1;
mouse.y = -((event.clientY - getBoundingClientRect.top) / container.offsetHeight) * 2 + 1;
raycaster_flag = 1;
}
}";

        /// <summary>
        /// Saves the pose for the current note_number in nine consecutive slots: camera position,
        /// orbit target, then up vector. Note n uses slots 9n-9 through 9n-1, so note 1 fills 0..8
        /// and note 2 fills 9..17. The progress-bar value goes to note_frame[n-1]. This must run
        /// before note_number is incremented.
        /// </summary>
        public const string RecordParameterFunction = @"
function RecordParameter() {
camera_look_back[9 * note_number - 9] = camera.position.x;
camera_look_back[9 * note_number - 8] = camera.position.y;
camera_look_back[9 * note_number - 7] = camera.position.z;
camera_look_back[9 * note_number - 6] = controls.target.x;
camera_look_back[9 * note_number - 5] = controls.target.y;
camera_look_back[9 * note_number - 4] = controls.target.z;
camera_look_back[9 * note_number - 3] = camera.up.x;
camera_look_back[9 * note_number - 2] = camera.up.y;
camera_look_back[9 * note_number - 1] = camera.up.z;
note_frame[note_number - 1] = document.getElementById('progress-bar').value;
}";

        /// <summary>
        /// flag 1 is the scene-point path: it adds a text entry labelled 'n.【time date】', ties
        /// onChange to Cr_StringLookBack, and leaves the increment to Raycaster_set. flag 0 is the
        /// text-selection path. It forces edit mode on and snapshots the MoreInformationDisp text
        /// and the current selection, as child-node indices plus offsets, into arrays indexed by n
        /// itself, while note_number_bool uses n-1. It then starts the timer in text mode and
        /// increments note_number itself. Handlers recover n by splitting the label before the
        /// first '.', so labels must keep the number first.
        /// </summary>
        public const string addnoteFunction = @"
function addnote(flag) {
if (flag) {
Gui_7.open();
panels.note_name = '';
var a = new Date();
var b = a.toLocaleTimeString();
var c = a.toLocaleDateString();
var d = note_number + '.【' + b + ' ' + c + '】';
window['note_' + note_number] = Gui_7.add(panels, 'note_name').name(d);
window['note_' + note_number].onChange(function (value) {
var Number = this.domElement.parentElement.children[0].textContent.split('.')[0];
Cr_StringLookBack(Number);
});
window['note_' + note_number].domElement.children[0].focus();
note_number_bool[note_number - 1] = 1;
RecordParameter();
}
else {
Gui_7.open();
panels.EditMode = true; EditFunction(true);
panels.DeleteMode = false; DeleteFunction(false);
panels.note_name = '';
var a = new Date();
var b = a.toLocaleTimeString();
var c = a.toLocaleDateString();
var d = note_number + '.【' + b + ' ' + c + '】';
window['note_' + note_number] = Gui_7.add(panels, 'note_name').name(d);
window['note_' + note_number].onFinishChange(function (value) {
var Number = this.domElement.parentElement.children[0].textContent.split('.')[0];
MIDLookBack(Number);
});
note_number_bool[note_number - 1] = 1;
RecordParameter();
MIDNoteString[note_number] = document.getElementById('MoreInformationDisp').innerText;
for (var i = 0; i<document.querySelector('#MoreInformationDisp').childNodes.length; i++) {
if (document.querySelector('#MoreInformationDisp').childNodes[i] == getSelection().anchorNode) {
SelectAnchorNode[note_number] = i;
break;
}
}
for (var i = 0; i < document.querySelector('#MoreInformationDisp').childNodes.length; i++)
{
if (document.querySelector('#MoreInformationDisp').childNodes[i] == getSelection().focusNode)
{
SelectFocusNode[note_number] = i;
break;
}
}
SelectAnchorOffset[note_number] = getSelection().anchorOffset;
SelectFocusOffset[note_number] = getSelection().focusOffset;
clearInterval(tst);
tst = setInterval(Note_line_refresh, 50, scene, camera, note_number, 0);
window['note_' + note_number].domElement.children[0].focus();
MIDNoteBool[note_number] = 1;
note_number = note_number + 1;
}
}";

        /// <summary>
        /// Number is the label prefix as a string; the arithmetic coerces it, so '3' reads slots
        /// 18..26 and frame slot 2. It hides every note marker, re-adds only this note's marker,
        /// and restarts the line timer in scene-point mode. JumpToFrame gets no flag here, so the
        /// play state is kept.
        /// </summary>
        public const string Cr_StringLookBackFunction = @"
function Cr_StringLookBack(Number) {
camera.position.x = camera_look_back[9 * Number - 9];
camera.position.y = camera_look_back[9 * Number - 8];
camera.position.z = camera_look_back[9 * Number - 7];
controls.target.x = camera_look_back[9 * Number - 6];
controls.target.y = camera_look_back[9 * Number - 5];
controls.target.z = camera_look_back[9 * Number - 4];
camera.up.x = camera_look_back[9 * Number - 3];
camera.up.y = camera_look_back[9 * Number - 2];
camera.up.z = camera_look_back[9 * Number - 1];
JumpToFrame(note_frame[Number - 1]);
for (var i = 1; i<note_number; i++) {
scene.remove(window['add_note_point_' + i]);
}
scene.add(window['add_note_point_' + Number]);
clearInterval(tst);
tst = setInterval(Note_line_refresh, 50, scene, camera, Number, 1);
}";

        /// <summary>
        /// Rebuilds Gui_7's note entries when edit mode changes. Turning edit on converts each
        /// button entry ('cr function') into a text field: it splits the label at '】' into heading
        /// and note text, then removes and re-adds the controller. MIDNoteBool picks which handler
        /// the new controller gets. The loop always reads element [0] because each converted entry
        /// becomes a string controller and leaves that class. Turning edit off does the reverse for
        /// 'cr string' entries, making buttons named heading plus typed text. It then binds click
        /// handlers, hides markers, stops the line timer and empties Line_Group.
        /// </summary>
        public const string EditFunction = @"
function EditFunction(flag) {
if (flag) {
panels.DeleteMode = false; DeleteFunction(false);
var cr_function_length = Gui_7.domElement.getElementsByClassName('cr function').length;
for (var i = 0; i<cr_function_length; i++) {
var cr_string = Gui_7.domElement.getElementsByClassName('cr function')[0].innerText;
var number = cr_string.split('.')[0];
var txt_0 = cr_string.split('】')[0] + '】';
var txt_1 = cr_string.split('】')[1];
Gui_7.remove(window['note_' + number]);
panels.note_name = txt_1;
window['note_' + number] = Gui_7.add(panels, 'note_name').name(txt_0);
if (MIDNoteBool[number] == 1) {
window['note_' + number].onFinishChange(function (value) {
var Number = this.domElement.parentElement.children[0].textContent.split('.')[0];
SetMoreInformationDispFontSize(MIDNoteString[Number]);
document.getElementById('MoreInformationDisp').innerText = MIDNoteString[Number];
MIDLookBack(Number);
})
}
else {
window['note_' + number].onChange(function (value) {
var Number = this.domElement.parentElement.children[0].textContent.split('.')[0];
Cr_StringLookBack(Number);
})
}
}
}
else
{
var cr_string_length = Gui_7.domElement.getElementsByClassName('cr string').length;
for (var i = 0; i < cr_string_length; i++)
{
var cr_string = Gui_7.domElement.getElementsByClassName('cr string')[0].children[0].children[0].textContent;
var number = cr_string.split('.')[0];
var txt = cr_string + Gui_7.domElement.getElementsByClassName('cr string')[0].children[0].children[1].children[0].value;
Gui_7.remove(window['note_' + number]);
window['note_' + number] = Gui_7.add(panels, 'ConvertToButton').name(txt);
}
var cr_function_length = Gui_7.domElement.getElementsByClassName('cr function').length;
for (var i = 0; i < cr_function_length; i++)
{
if (MIDNoteString[i + 1])
{
Gui_7.domElement.getElementsByClassName('cr function')[i].addEventListener('click', MIDLookBack.bind(i + 1, i + 1));
}
else
{
Gui_7.domElement.getElementsByClassName('cr function')[i].addEventListener('click', Cr_FunctionLookBack)
}
}
for (var i = 1; i < note_number; i++)
{
scene.remove(window['add_note_point_' + i]);
}
clearInterval(tst);
for (var i = 0; i < Line_Group.children.length; i++)
{
scene.remove(Line_Group.children[i]);
Line_Group.remove(Line_Group.children[i]);
}
scene.remove(Line_Group);
Line_Group.remove();
}
}";

        /// <summary>
        /// Text-note counterpart of Cr_StringLookBack. It restores pose and frame and hides only
        /// the markers of scene-point notes. It then rebuilds the saved selection in
        /// MoreInformationDisp from the stored child-node indices and offsets. Edit mode is forced
        /// off before the timer restarts because EditFunction(false) clears tst and Line_Group;
        /// starting the timer earlier would have it cancelled at once.
        /// </summary>
        public const string MIDLookBackFunction = @"
function MIDLookBack(Number) {
camera.position.x = camera_look_back[9 * Number - 9];
camera.position.y = camera_look_back[9 * Number - 8];
camera.position.z = camera_look_back[9 * Number - 7];
controls.target.x = camera_look_back[9 * Number - 6];
controls.target.y = camera_look_back[9 * Number - 5];
controls.target.z = camera_look_back[9 * Number - 4];
camera.up.x = camera_look_back[9 * Number - 3];
camera.up.y = camera_look_back[9 * Number - 2];
camera.up.z = camera_look_back[9 * Number - 1];
JumpToFrame(note_frame[Number - 1]);
for (var i = 1; i<note_number; i++) {
if (MIDNoteBool[i]) {
}
else {
scene.remove(window['add_note_point_' + i]);
}
}
var AddText = document.querySelector('#MoreInformationDisp').childNodes;
var SelObj = window.getSelection();
SelObj.setBaseAndExtent(AddText[SelectAnchorNode[Number]], SelectAnchorOffset[Number], AddText[SelectFocusNode[Number]], SelectFocusOffset[Number])
panels.EditMode = false; EditFunction(false);
clearInterval(tst);
tst = setInterval(Note_line_refresh, 50, scene, camera, Number, 0);
}";

        /// <summary>
        /// Run every 50 ms by the tst timer. Each call discards Line_Group's lines and draws fresh
        /// ones, so they follow the camera and the GUI layout. A screen end point comes from a GUI
        /// label's top-left pixel, mapped to NDC against the window size and unprojected at depth
        /// 0.5; for example, pixel (0,0) maps to (-1,1). With flag 1 the line runs to
        /// intersects_position[Number-1], or to every live note's point when Number is 0 in edit
        /// mode. Flag 1 draws nothing until a point exists. With flag 0 the line runs to the
        /// top-centre of MoreInformationDisp.
        /// </summary>
        public const string Note_line_refreshFunction = @"
function Note_line_refresh(scene, camera, Number, flag) {
if (flag) {
if (intersects_position.length) {
for (var i = 0; i<Line_Group.children.length; i++) {
scene.remove(Line_Group.children[i]);
Line_Group.remove(Line_Group.children[i]);
}
scene.remove(Line_Group);
Line_Group.remove();
if (panels.EditMode && Number == 0) {
for (var i = 0; i<note_number_bool.length; i++) {
if (note_number_bool[i]) {
var note_index = i + 1;
var note_X = window['note_' + note_index].domElement.parentElement.children[0].getBoundingClientRect().left;
var note_Y = window['note_' + note_index].domElement.parentElement.children[0].getBoundingClientRect().top;
var pX = (note_X / window.innerWidth) * 2 - 1;
var pY = -(note_Y / window.innerHeight) * 2 + 1;
var note_position = new THREE.Vector3(pX, pY, 0.5).unproject(camera);
var line_material = new THREE.LineBasicMaterial({ color: 0x0000ff });
var points = [];
points.push(note_position);
points.push(intersects_position[i]);
var geometry = new THREE.BufferGeometry().setFromPoints(points);
window['add_note_line_' + note_index] = new THREE.Line(geometry, line_material);
Line_Group.add(window['add_note_line_' + note_index])
}
}
scene.add(Line_Group);
}
else
{
var note_X = window['note_' + Number].domElement.parentElement.children[0].getBoundingClientRect().left;
var note_Y = window['note_' + Number].domElement.parentElement.children[0].getBoundingClientRect().top;
var pX = (note_X / window.innerWidth) * 2 - 1;
var pY = -(note_Y / window.innerHeight) * 2 + 1;
var note_position = new THREE.Vector3(pX, pY, 0.5).unproject(camera);
var line_material = new THREE.LineBasicMaterial({ color: 0x0000ff });
var points = [];
points.push(note_position);
points.push(intersects_position[Number - 1]);
var geometry = new THREE.BufferGeometry().setFromPoints(points);
window['add_note_line_' + Number] = new THREE.Line(geometry, line_material);
Line_Group.add(window['add_note_line_' + Number])
scene.add(Line_Group);
}
}
}
else
{
for (var i = 0; i < Line_Group.children.length; i++)
{
scene.remove(Line_Group.children[i]);
Line_Group.remove(Line_Group.children[i]);
}
scene.remove(Line_Group);
Line_Group.remove();
var note_X = window['note_' + Number].domElement.parentElement.children[0].getBoundingClientRect().left;
var note_Y = window['note_' + Number].domElement.parentElement.children[0].getBoundingClientRect().top;
var pX = (note_X / window.innerWidth) * 2 - 1;
var pY = -(note_Y / window.innerHeight) * 2 + 1;
var note_position = new THREE.Vector3(pX, pY, 0.5).unproject(camera);
var line_material = new THREE.LineBasicMaterial({ color: 0x0000ff });
var points = [];
points.push(note_position);
var MIDX = (document.getElementById('MoreInformationDisp').getBoundingClientRect().right + document.getElementById('MoreInformationDisp').getBoundingClientRect().left) / 2;
var MIDY = document.getElementById('MoreInformationDisp').getBoundingClientRect().top;
var LDX = (MIDX / window.innerWidth) * 2 - 1;
var LDY = -(MIDY / window.innerHeight) * 2 + 1;
var LD_position = new THREE.Vector3(LDX, LDY, 0.5).unproject(camera);
points.push(LD_position);
var geometry = new THREE.BufferGeometry().setFromPoints(points);
window['add_note_line_' + Number] = new THREE.Line(geometry, line_material);
Line_Group.add(window['add_note_line_' + Number])
scene.add(Line_Group);
}
}";

        /// <summary>
        /// Click handler on a button entry. Here this is the clicked element, so the note number
        /// comes from the text before its first '.'. The rest matches Cr_StringLookBack, including
        /// the slot arithmetic on a coerced string.
        /// </summary>
        public const string Cr_FunctionLookBackFunction = @"
function Cr_FunctionLookBack() {
var cr_string = this.innerText;
var number = cr_string.split('.')[0];
var txt = cr_string.split('.')[1];
camera.position.x = camera_look_back[9 * number - 9];
camera.position.y = camera_look_back[9 * number - 8];
camera.position.z = camera_look_back[9 * number - 7];
controls.target.x = camera_look_back[9 * number - 6];
controls.target.y = camera_look_back[9 * number - 5];
controls.target.z = camera_look_back[9 * number - 4];
camera.up.x = camera_look_back[9 * number - 3];
camera.up.y = camera_look_back[9 * number - 2];
camera.up.z = camera_look_back[9 * number - 1];
JumpToFrame(note_frame[number - 1]);
for (var i = 1; i<note_number; i++) {
scene.remove(window['add_note_point_' + i]);
}
scene.add(window['add_note_point_' + number]);
clearInterval(tst);
tst = setInterval(Note_line_refresh, 50, scene, camera, number,1);
}";

        /// <summary>
        /// Installed by delete mode. It removes the clicked note's controller and marker and clears
        /// note_number_bool[n-1], so Note_line_refresh skips it. The saved pose and point stay in
        /// their arrays, and note_number is not decreased, so numbers are not reused.
        /// </summary>
        public const string DeleteItselfFunction = @"
function DeleteItself() {
var cr_string = this.innerText;
var number = cr_string.split('.')[0];
var txt = cr_string.split('.')[1];
Gui_7.remove(window['note_' + number]);
scene.remove(window['add_note_point_' + number])
note_number_bool[number - 1] = 0;
}";

        /// <summary>
        /// Swaps click handlers on the button entries. Turning delete on first turns edit off, so
        /// every entry is a button, then adds DeleteItself and drops Cr_FunctionLookBack. Turning
        /// it off removes DeleteItself and reattaches a look-back: MIDLookBack bound to i+1 when
        /// MIDNoteBool[i+1] is set, else Cr_FunctionLookBack. Neither false branch calls the other
        /// mode's function, so EditFunction and DeleteFunction do not recurse into each other.
        /// </summary>
        public const string DeleteFunction = @"
function DeleteFunction(flag) {
if (flag) {
panels.EditMode = false; EditFunction(false);
var cr_function_length = Gui_7.domElement.getElementsByClassName('cr function').length;
for (var i = 0; i<cr_function_length; i++) {
Gui_7.domElement.getElementsByClassName('cr function')[i].addEventListener('click', DeleteItself)
Gui_7.domElement.getElementsByClassName('cr function')[i].removeEventListener('click', Cr_FunctionLookBack)
}
}
else
{
var cr_function_length = Gui_7.domElement.getElementsByClassName('cr function').length;
for (var i = 0; i < cr_function_length; i++)
{
Gui_7.domElement.getElementsByClassName('cr function')[i].removeEventListener('click', DeleteItself);
var cr_function_length = Gui_7.domElement.getElementsByClassName('cr function').length;
if (MIDNoteBool[i + 1])
{
Gui_7.domElement.getElementsByClassName('cr function')[i].addEventListener('click', 
MIDLookBack.bind(i + 1, i + 1));
}
else
{
Gui_7.domElement.getElementsByClassName('cr function')[i].addEventListener('click', Cr_FunctionLookBack)
}
}
}
}";

        /// <summary>
        /// Polled every 100 ms by the MIDM timer declared at the end of this string, so emitting
        /// the string starts the poll at once. A range selection whose anchor sits directly under
        /// MoreInformationDisp shows the add-note button at the last pointer position recorded by
        /// GetSelectNotePosition. A caret or no selection hides it, and a range elsewhere leaves it
        /// unchanged.
        /// </summary>
        public const string MIDMenuFunction = @"
function MIDMenu() {
if (getSelection().type == 'Range') {
if (getSelection().anchorNode.parentElement.id == 'MoreInformationDisp') {
MIDAddNoteButton.setAttribute('style', ""position: absolute; left: "" + MIDAddNoteButtonX + ""px; top: "" + MIDAddNoteButtonY +
""px;display:block;color:white;background-color:black;border-style:none;z-index:15000"");
}
}
else
{
MIDAddNoteButton.setAttribute('style', 'display:none');
}
}
var MIDM = setInterval('MIDMenu()', 100); ";

        /// <summary>
        /// Stores the pointer's viewport coordinates for MIDMenu, which places the add-note button
        /// there.
        /// </summary>
        public const string GetSelectNotePositionFunction = @"
function GetSelectNotePosition(event) {
MIDAddNoteButtonX = event.clientX;
MIDAddNoteButtonY = event.clientY;
}";

        /// <summary>
        /// Reaches frameIndex by replaying moveToFrame for every frame from 0 to frameIndex, so the
        /// cost grows with the target frame. With flag set during playback, it stops playback and
        /// swaps the play-pause image. It then restarts myVar, which every 50 ms advances one frame
        /// and the progress bar while doAnimation is true and frames remain. When that timer stops
        /// during playback, both counters reset to 0; if playback was already off, it stops at once
        /// with no reset.
        /// </summary>
        public const string JumpToFrameFunction = @"
function JumpToFrame(frameIndex, flag) {
if (flag) {
if (doAnimation == true) {
doAnimation = false;
document.getElementById('PlayPause_button_image').src = 'data:image/jpeg;base64, iVBORw0KGgoAAAANSUhEUgAAACQAAAAkCAYAAADhAJiYAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAACxIAAAsSAdLdfvwAAAAZdEVYdFNvZnR3YXJlAEFkb2JlIEltYWdlUmVhZHlxyWU8AAAAu0lEQVRYR+2W0QnCMBRFs4EjdISO4AiO4Ah+FfzSETqCIzhCR3EER9Dz4AUkSLHQPKPcA+cnTXIvJC1NQggh/onTcejwhlfsffh7UOKMjxcvuPHH8RBeFjLvaOPxxTy4LJS1o9z51BgInCuUnbDzJXUh6JNC2RHrHiMBSwqZdr/2vnx92HxpoezoW6wLG/98oaaOrJlL3cxrbx/GrU+NgcB3heyeHHxKLASXherfkzkIb+v3QwghRDgpPQG8VGbm/VhkJAAAAABJRU5ErkJggg==';
}
}
clearInterval(myVar);
document.getElementById('progress-bar').value = frameIndex;
pausedFrame = frameIndex;
currentFrame = frameIndex;
for (var i = 0; i <= pausedFrame; i++)
{
moveToFrame(i);
}
myVar = setInterval(function() {
if (currentFrame < animOperations.OPERATION.frames.length && doAnimation == true)
{
currentFrame++;
moveToFrame(currentFrame);
document.getElementById('progress-bar').value++;
}
else
{
clearInterval(myVar);
if (doAnimation == true)
{
currentFrame = 0;
pausedFrame = 0;
}
doAnimation = false;
}
}, 50);
}";

        /// <summary>
        /// Maps a click to a frame: offsetX over the bar's pixel width, times 247, rounded up. For
        /// example, 150 px into a 300 px bar gives 123.5, so frame 124. Both modes are forced off
        /// first, and flag 1 makes JumpToFrame pause playback.
        /// </summary>
        public const string ProgressJumpFunction = @"
function ProgressJump() {
panels.EditMode = false; EditFunction(false);
panels.DeleteMode = false; DeleteFunction(false);
var ProgressLength = document.getElementById('progress-bar').getBoundingClientRect().right - document.getElementById('progress-bar').getBoundingClientRect().left;
var ProgressFrame = event.offsetX / ProgressLength * 247;
JumpToFrame(Math.ceil(ProgressFrame), 1);
}";

        /// <summary>
        /// Toggles the text panel: passing the string already shown hides and empties it, while any
        /// other string shows it with a size fitted to its length. Both paths switch edit and
        /// delete modes off.
        /// </summary>
        public const string MoreInformationDispFunction = @"
function MoreInformationDisp(InputString) {
if (document.getElementById('MoreInformationDisp').innerText == InputString) {
document.getElementById('MoreInformationDisp').style.opacity = 0;
document.getElementById('MoreInformationDisp').innerText = '';
panels.EditMode = false; EditFunction(false);
panels.DeleteMode = false; DeleteFunction(false);
}
else {
document.getElementById('MoreInformationDisp').style.opacity = 1;
SetMoreInformationDispFontSize(InputString);
document.getElementById('MoreInformationDisp').innerText = InputString;
panels.EditMode = false; EditFunction(false);
panels.DeleteMode = false; DeleteFunction(false);
}
}";

        /// <summary>
        /// Picks 36, 18 or 12 px from an estimate of the 36 px lines the text needs. BaseLength is
        /// characters per line, the inline px width divided by 36; 1080 px gives 30. Codes up to
        /// 255 count 1, others count 2, and each newline adds a full line. For example, 20 ASCII
        /// characters on one line score 20, within 30, giving 36 px; 45 give 18 px; 70 give 12 px.
        /// A width missing from the inline style makes BaseLength NaN, which fails both tests and
        /// gives 12 px.
        /// </summary>
        public const string SetMoreInformationDispFontSizeFunction = @"
function SetMoreInformationDispFontSize(InputString) {
var StringLength = 0;
var HLength = InputString.split('\n').length - 1;
var DW = document.getElementById('MoreInformationDisp').style.width;
var BaseLength = Math.trunc(parseInt(DW.split('px')[0]) / 36);
for (var i = 0; i < InputString.length; i++) {
if (InputString.charCodeAt(i) <= 255) {
StringLength = StringLength + 1;
}
else {
StringLength = StringLength + 2;
}
}
if (BaseLength * HLength + StringLength <= BaseLength)
{
document.getElementById('MoreInformationDisp').style.fontSize = '36px';
}
else if (BaseLength * HLength + StringLength <= 2 * BaseLength)
{
document.getElementById('MoreInformationDisp').style.fontSize = '18px';
}
else
{
document.getElementById('MoreInformationDisp').style.fontSize = '12px';
}
}";

        /// <summary>
        /// the globals of the gui plug-in, set before the scene code runs
        /// </summary>
        public const string GuiParametersCode = @"
var raycaster = new THREE.Raycaster();
var currentmouseraycaster = new THREE.Raycaster();
var mouse = new THREE.Vector2();
var raycaster_flag = 0;
var SelectIntersectsFlag = 0;
var currentmousepositionX = 0, currentmousepositionY = 0;
var currentmousepoint = new THREE.Mesh(new THREE.SphereGeometry(1, 16, 8), new THREE.MeshBasicMaterial({ color: 0xffff00 }));
var note_number = 1;
var note_number_bool = [], intersects_position = [], camera_look_back = [], note_frame = [];
var MIDNoteString = [], MIDNoteBool = [], SelectAnchorNode = [], SelectFocusNode = [], SelectAnchorOffset = [], SelectFocusOffset = [];
var tst;
var Line_Group = new THREE.Group();
var composer, outlinePass;
var panels = { EditMode: false, DeleteMode: false, note_name: '', ConvertToButton: function () { } };
var gui = new dat.GUI();
";

        /// <summary>
        /// the note folder of the gui plug-in and the mouse listeners
        /// </summary>
        public const string GuiNoteFolderCode = @"
var Gui_7 = gui.addFolder('批注');
Gui_7.add(panels, 'EditMode').listen().onChange(function (value) { EditFunction(value); });
Gui_7.add(panels, 'DeleteMode').listen().onChange(function (value) { DeleteFunction(value); });
document.addEventListener('mousemove', onDocumentMouseMove, false);
document.addEventListener('dblclick', onDocumentMouseDblclick, false);
";

        /// <summary>
        /// the code after 'function animate() {': build the composer with outline pass once, then raycast
        /// </summary>
        public const string ComposerAnimateCode = @"
if (composer === undefined) {
composer = new THREE.EffectComposer(renderer);
composer.addPass(new THREE.RenderPass(scene, camera));
outlinePass = new THREE.OutlinePass(new THREE.Vector2(window.innerWidth, window.innerHeight), scene, camera);
outlinePass.renderToScreen = true;
composer.addPass(outlinePass);
}
Raycaster_set(mouse, camera);";

        /// <summary>
        /// With this 1080px width, SetMoreInformationDispFontSize gets 30 characters per 36 px
        /// line. The 52px max height with vertical scrolling keeps longer text to a scrolling
        /// strip.
        /// </summary>
        public const string MoreInformationDisp_style = @"width:1080px;max-height: 52px; position: absolute; left: 420px; top: 0px; overflow-y: auto; overflow-x: hidden; color: #02e8e8; opacity: 1; font-size: 36px; z-index: 10000;";
        /// <summary>
        /// Placement rests on negative top and positive left margins rather than top or left
        /// offsets.
        /// </summary>
        public const string SecretLevel_style = @"position:absolute;margin-top:-35px;margin-left:310px";
        /// <summary>
        /// The width is capped at 350px, and negative margins pull the image up and left over
        /// neighbouring content.
        /// </summary>
        public const string img_style = @"max-width:350px; margin-top: -41px; margin-left:-30px";
    }
}
